/*
 * Sends APDUs over the basic channel of one reader using protocol T=1, optionally holding
 * exclusive access. initialize closes any earlier connection before it connects, so it serves both
 * for the first connect and for reconnecting. transmit retries once, after reconnecting, when the
 * error message reports a removed or disconnected card but the reader still shows a card present.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.smartcardio;
using java.lang;

namespace tr.gov.galrebex.solrerel.renvevik.akis.akisCIF.functions
{
	public class CommandTransmitterPCSC : java.lang.Object, ICommandTransmitter
	{
		public Card card;

		public CardChannel channel;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private bool exclusive;

		[Modifiers(Modifiers.Private | Modifiers.Final)]
		private CardTerminal cardTerminal;

		internal Thread WorkerThread;

		[LineNumberTable(new byte[]
		{
			159, 135, 130, 104, 103, 103, 104, 136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.smartcardio.CardException" })]
		public CommandTransmitterPCSC(CardTerminal cardTerminal, bool exclusive)
		{
			int num = exclusive ? 1 : 0;
			this.cardTerminal = cardTerminal;
			this.exclusive = num != 0;
			// In a new object channel is still null, so initialize runs every time, and a failed
			// connect throws CardException out of the constructor.
			if (channel == null)
			{
				initialize();
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 181, 102, 118, 104, 139, 113
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.smartcardio.CardException" })]
		private void initialize()
		{
			// The old connection is released first, so a reconnect does not leave it open. On the
			// first call card is null and this returns at once.
			closeCardTerminal();
			card = cardTerminal.connect("T=1");
			if (exclusive)
			{
				card.beginExclusive();
			}
			channel = card.getBasicChannel();
		}

		[LineNumberTable(new byte[]
		{
			159, 191, 104, 129, 136, 182, 2, 225, 69, 183,
			2, 161
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void closeCardTerminal()
		{
			if (card == null)
			{
				return;
			}
			if (exclusive)
			{
				try
				{
					card.endExclusive();
				}
				catch (CardException)
				{
				}
			}
			try
			{
				// disconnect(false) leaves the card without a reset. A CardException from either
				// step is ignored.
				card.disconnect(false);
			}
			catch (CardException)
			{
			}
		}

		[LineNumberTable(new byte[]
		{
			19, 127, 18, 97, 114, 109, 167, 136, 182, 2,
			225, 69, 102, 141, 103, 98, 127, 7, 109, 136,
			136, 191, 1, 2, 225, 69, 102, 141
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.smartcardio.CardException" })]
		public virtual ResponseAPDU transmit(CommandAPDU apdu)
		{
			try
			{
				return channel.transmit(apdu);
			}
			catch (CardException ex)
			{
				// The match is on the exact message text, so any other CardException is rethrown
				// unchanged. The retry happens only once, and a failure of the retry propagates.
				if ("sun.security.smartcardio.PCSCException: SCARD_W_REMOVED_CARD".Equals(ex.getMessage()))
				{
					if (!cardTerminal.isCardPresent())
					{
						throw;
					}
					if (exclusive)
					{
						try
						{
							card.endExclusive();
						}
						catch (CardException)
						{
						}
					}
					initialize();
					return channel.transmit(apdu);
				}
				throw;
			}
			catch (IllegalStateException ex)
			{
				// This is the same recovery for these two IllegalStateException messages, except
				// that any Exception from endExclusive is ignored.
				if ("Card has been removed".Equals(ex.getMessage()) || "Card has been disconnected".Equals(ex.getMessage()))
				{
					if (!cardTerminal.isCardPresent())
					{
						throw;
					}
					if (exclusive)
					{
						try
						{
							card.endExclusive();
						}
						catch (java.lang.Exception)
						{
						}
					}
					initialize();
					return channel.transmit(apdu);
				}
				throw;
			}
		}

		public virtual int getCommandBufferSize()
		{
			return 244;
		}

		[LineNumberTable(116)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual ATR atr()
		{
			// This reads from the current card object, which is the new one after transmit has
			// reconnected.
			return card.getATR();
		}
	}
}
