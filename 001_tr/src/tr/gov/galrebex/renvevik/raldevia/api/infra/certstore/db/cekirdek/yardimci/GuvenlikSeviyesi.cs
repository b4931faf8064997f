namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci
{
	/// <summary>
	/// The trust level of a root certificate in a store. Only the level the callers name is known (the one whose
	/// roots raise a warning when they are synchronised into a store); its stored number is not in the tree.
	/// </summary>
	[global::System.Serializable]
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Super | global::IKVM.Attributes.Modifiers.Enum)]
	public sealed class GuvenlikSeviyesi : global::java.lang.Enum
	{
		public static readonly GuvenlikSeviyesi mjt = new GuvenlikSeviyesi("mjt", 0);
		private static readonly GuvenlikSeviyesi[] allValues = { mjt };
		private GuvenlikSeviyesi(string aName, int aOrdinal) : base(aName, aOrdinal) { }
		public static GuvenlikSeviyesi[] values() { return (GuvenlikSeviyesi[])allValues.Clone(); }

		/// <summary>The level's number as the store compares it (the ordinal: the stored numbers are not known).</summary>
		public int getIntValue() { return ordinal(); }
	}
}
