namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	/// <summary>
	/// Finding cards in the readers of this computer: the first card, all cards, or the card in a
	/// named reader, each with its card type and slot. Also the helpers the card code shares.
	/// </summary>
	public abstract class SmartOpCommon : java.lang.Object
	{
		/// <summary>Whether the value is in the list (a null list has nothing).</summary>
		public static bool _in(long aValue, long[] aList)
		{
			if (aList == null)
				return false;
			foreach (long item in aList)
			{
				if (item == aValue)
					return true;
			}
			return false;
		}

		/// <summary>
		/// Asks the user to pick one of the options and returns its index, or -1 when none was
		/// picked. There is no interactive display here: the question is written to the error
		/// stream and no choice is made.
		/// </summary>
		public static int secenekSor(object aParent, string aTitle, string[] aOptions, string aMessage, string[] aButtons)
		{
			java.lang.System.err.println("[QUESTION] " + aMessage + ": " + string.Join(", ", aOptions ?? new string[0]));
			return -1;
		}

		public abstract global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectFirstCard(Application app);

		public abstract java.util.List DetectAllCards(Application app);

		public abstract global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectCardInTerminalWithApp(string readerName, Application app);

		public abstract string[] GetTerminalNames();

		public abstract global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectCardInTerminal(string readerName);
	}
}
