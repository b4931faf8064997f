namespace Types
{
	/// <summary>Outcome of one checker: ocp passed, ocq failed, ocr not checked/unknown. Callers also name
	/// the passed value PASSED / OKEY, the failed one ERROR, and ocr OK_WARNING_PROBLEM.</summary>
	[System.Serializable]
	public sealed class CheckerResult_Status : java.lang.Enum
	{
		public static readonly CheckerResult_Status ocp = new CheckerResult_Status("ocp", 0);
		public static readonly CheckerResult_Status ocq = new CheckerResult_Status("ocq", 1);
		public static readonly CheckerResult_Status ocr = new CheckerResult_Status("ocr", 2);

		public static CheckerResult_Status PASSED { get { return ocp; } }
		public static CheckerResult_Status OKEY { get { return ocp; } }
		public static CheckerResult_Status ERROR { get { return ocq; } }
		public static CheckerResult_Status OK_WARNING_PROBLEM { get { return ocr; } }

		private static readonly CheckerResult_Status[] allValues = { ocp, ocq, ocr };

		private CheckerResult_Status(string name, int ordinal) : base(name, ordinal) { }

		public static CheckerResult_Status[] values() { return (CheckerResult_Status[])allValues.Clone(); }
	}
}
