namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.bundle
{
	/// <summary>Keys of the smart-card messages.</summary>
	[System.Serializable]
	public sealed class E_KEYS : java.lang.Enum
	{
		public static readonly E_KEYS OkValue = new E_KEYS("OkValue", 0);
		public static readonly E_KEYS IncorrectPinValue = new E_KEYS("IncorrectPinValue", 1);
		public static readonly E_KEYS IncorrectPinFinalTryValue = new E_KEYS("IncorrectPinFinalTryValue", 2);
		public static readonly E_KEYS PinLockedValue = new E_KEYS("PinLockedValue", 3);

		private E_KEYS(string name, int ordinal) : base(name, ordinal)
		{
		}
	}
}
