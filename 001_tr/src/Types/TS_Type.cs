namespace Types
{
	/// <summary>Kind of timestamp a timestamp checker looks at (signature, content, archive, ES-C...).</summary>
	[System.Serializable]
	public sealed class TS_Type : java.lang.Enum
	{
		public static readonly TS_Type odo = new TS_Type("odo", 0);
		public static readonly TS_Type odp = new TS_Type("odp", 1);
		public static readonly TS_Type odq = new TS_Type("odq", 2);
		public static readonly TS_Type odr = new TS_Type("odr", 3);
		public static readonly TS_Type ods = new TS_Type("ods", 4);
		public static readonly TS_Type odt = new TS_Type("odt", 5);

		private static readonly TS_Type[] allValues = { odo, odp, odq, odr, ods, odt };

		private TS_Type(string name, int ordinal) : base(name, ordinal) { }

		public static TS_Type[] values() { return (TS_Type[])allValues.Clone(); }
	}
}
