/*
 * Carries a card, an optional terminal, a directory name and a byte array for the AKIS changer,
 * whose init reads only the card and the array.
 */
using System;
using javax.smartcardio;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pin
{
	public class APDUPP : java.lang.Object, IParolaParametre
	{
		private CardTerminal mTerminal;

		private string mDizinAdi;

		private byte[] mSPIN;

		private Card mCard;

		public virtual Card getMCard()
		{
			return mCard;
		}

		public virtual byte[] getMSPIN()
		{
			return mSPIN;
		}

		public virtual string getMDizinAdi()
		{
			return mDizinAdi;
		}

		public virtual CardTerminal getTerminal()
		{
			return mTerminal;
		}

		public APDUPP(CardTerminal terminal, Card aCard, string aDizinAdi, byte[] aPuk)
		{
			mTerminal = terminal;
			mCard = aCard;
			// The array passed as aPuk is stored by reference as mSPIN and returned unchanged by
			// getMSPIN.
			mSPIN = aPuk;
			mDizinAdi = aDizinAdi;
		}

		/// <summary>
		/// With this constructor, getTerminal returns null.
		/// </summary>
		public APDUPP(Card aCard, string aDizinAdi, byte[] aPuk)
		{
			mCard = aCard;
			mSPIN = aPuk;
			mDizinAdi = aDizinAdi;
		}
	}
}
