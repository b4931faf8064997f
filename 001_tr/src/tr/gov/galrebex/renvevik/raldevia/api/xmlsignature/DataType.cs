using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>The two kinds of data a reference or transform handles: an XPath node set, or an octet stream.</summary>
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class DataType : java.lang.Enum
	{
		public static readonly DataType NodeSetType = new DataType("NodeSetType", 0);
		public static readonly DataType OctetStreamType = new DataType("OctetStreamType", 1);
		private static readonly DataType[] allValues = new DataType[] { NodeSetType, OctetStreamType };

		/// <summary>The octet-stream kind, under the name the converted code calls it.</summary>
		public static DataType rem { get { return OctetStreamType; } }

		private DataType(string name, int ordinal) : base(name, ordinal) { }

		public static DataType[] values() { return (DataType[])allValues.Clone(); }
	}
}
