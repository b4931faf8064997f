namespace Types
{
	/// <summary>Verdict on a signature: odh valid, odi invalid, odj incomplete.</summary>
	[System.Serializable]
	public sealed class Signature_Status : java.lang.Enum
	{
		public static readonly Signature_Status odh = new Signature_Status("odh", 0);
		public static readonly Signature_Status odi = new Signature_Status("odi", 1);
		public static readonly Signature_Status odj = new Signature_Status("odj", 2);

		private static readonly Signature_Status[] allValues = { odh, odi, odj };

		private Signature_Status(string name, int ordinal) : base(name, ordinal) { }

		public static Signature_Status[] values() { return (Signature_Status[])allValues.Clone(); }
	}
}
