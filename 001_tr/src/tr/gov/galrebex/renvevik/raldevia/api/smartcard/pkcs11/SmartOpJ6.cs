/*
 * Detects smart cards through javax.smartcardio and pairs each card's CardType with a slot number
 * from SmartCard. Each detect method finds readers, connects only long enough to read the card's
 * ATR, turns the ATR into an uppercase hex string and maps it to a CardType for an Application.
 * For known types, FindSlotForReader opens a SmartCard of that type and matches slot descriptions
 * against the reader name. Every message text comes from the static Messages table, which the
 * static constructor fills before any member runs.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11
{
	internal class SmartOpJ6 : SmartOpCommon
	{
		/// <summary>
		/// Repeating key for DecodeMessage; character i of an entry is combined with MessageKey[i %
		/// 5].
		/// </summary>
		private static readonly int[] MessageKey = new int[] { 6, 5, 19, 36, 67 };

		/// <summary>
		/// Indexed by position: 0 wraps detection failures, 1 means no card present, 2 and 5 wrap
		/// terminal failures, 3 is the reader choice prompt, 4 is matched inside ListTerminals, and
		/// 6 and 7 stand for null and empty ATR bytes.
		/// </summary>
		private static string[] Messages;

		private global::java.util.List ListTerminals(global::javax.smartcardio.TerminalFactory terminalFactory, global::javax.smartcardio.CardTerminals.State state)
		{
			// Starts as an empty list so a tolerated CardException below yields no terminals
			// instead of an error.
			object result = new global::java.util.ArrayList();
			try {
				result = terminalFactory.terminals().list(state);
			} catch(global::javax.smartcardio.CardException cardException){
				string message = global::java.lang.Throwable.instancehelper_getMessage(cardException.getCause());
				// Only a failure whose cause message contains Messages[4] is swallowed; any other
				// CardException is rethrown unchanged.
				if (!message.Contains(Messages[4]))
				{
					throw;
				}
			}
			return (global::java.util.List)result;
		}

		private static int AskTerminalChoice(global::java.util.List list)
		{
			int count = list.size();
			string[] value = new string[count];
			for (int index = 0; index < count; index++)
			{
				value[index] = ((global::javax.smartcardio.CardTerminal)list.@get(index)).getName();
			}
			// The returned value is used by DetectFirstCard as an index into the list; -1 makes it
			// list the readers again.
			return SmartOpCommon.secenekSor(null, null, value, Messages[3], new string[1]
			{
				global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.bundle.SmartCardI18n.getMsg(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.bundle.E_KEYS.OkValue, 
					null)
			});
		}

		private static string ToHexString(byte[] bytes)
		{
			char[] value = new char[16]
			{
				'0',
				'1',
				'2',
				'3',
				'4',
				'5',
				'6',
				'7',
				'8',
				'9',
				'A',
				'B',
				'C',
				'D',
				'E',
				'F'
			};
			// Null and empty input map to fixed message texts rather than an empty string.
			if (bytes == null){
				return Messages[6];
			}
			if (bytes.Length == 0){
				return Messages[7];
			}
			char[] hex = new char[bytes.Length * 2];
			int num = 0;
			for (int index = 0; index < bytes.Length; index++)
			{
				// C# byte is unsigned, so current is 0..255 and both nibble lookups stay inside
				// the 16-entry table; for example 0x3B gives '3' then 'B'.
				int current = bytes[index];
				hex[num++] = value[(current & 0xF0) >> 4];
				hex[num++] = value[current & 0xF];
			}
			return new string(hex);
		}

		private static long FindSlotForReader(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType cardType, string readerName)
		{
			global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard smartcard = new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard(cardType);
			// Only slots with a token present are checked, so a reader without a recognised token
			// finds no match.
			long[] slotList = smartcard.getTokenPresentSlotList();
			long slotNumber = 0L;
			foreach (long slot in slotList)
			{
				// Slot descriptions are fixed-width and padded, so they are trimmed before the
				// substring test against the reader name.
				string description = global::java.lang.String.instancehelper_trim(global::java.lang.String.newhelper(smartcard.getSlotInfo(slot).slotDescription));
				if (readerName.Contains(description))
				{
					slotNumber = slot;
					break;
				}
			}
			// When no description matches, 0 is returned.
			return slotNumber;
		}

		public override global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectFirstCard(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application app)
		{
			try {
				global::javax.smartcardio.TerminalFactory @default = global::javax.smartcardio.TerminalFactory.getDefault();
				global::java.util.List list = this.ListTerminals(@default, global::javax.smartcardio.CardTerminals.State.CARD_PRESENT);
				int num = list.size();
				// Loops only when the user declines a choice; the reader list is then reread and
				// the zero check runs again.
				while (true) {
					if (num == 0)
					{
						throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(Messages[1]);
					}
					string readerName;
					global::javax.smartcardio.CardTerminal cardTerminal;
					if (num == 1)
					{
						readerName = ((global::javax.smartcardio.CardTerminal)list.@get(0)).getName();
						cardTerminal = (global::javax.smartcardio.CardTerminal)list.@get(0);
					}
					else
					{
						int choice = AskTerminalChoice(list);
						if (choice != -1)
						{
							readerName = ((global::javax.smartcardio.CardTerminal)list.@get(choice)).getName();
							// Looks the terminal up again by the chosen name rather than reusing
							// the listed object.
							cardTerminal = @default.terminals().getTerminal(readerName);
						}
						else
						{
							list = this.ListTerminals(@default, global::javax.smartcardio.CardTerminals.State.CARD_PRESENT);
							num = list.size();
							continue;
						}
					}
					// "*" lets javax.smartcardio pick any protocol; disconnect(false) releases the
					// card without resetting it, since only the ATR is needed.
					global::javax.smartcardio.Card card = cardTerminal.connect("*");
					string text = ToHexString(card.getATR().getBytes());
					card.disconnect(false);
					global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType cardType = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.getCardTypeFromATR(text, app);
					if (cardType == global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.UNKNOWN)
					{
						// Unknown cards skip the slot lookup and come back with a null slot.
						return new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair(null, cardType);
					}
					global::java.lang.Long slotNumber;
					try {
						slotNumber = global::java.lang.Long.valueOf(FindSlotForReader(cardType, readerName));
					} catch(global::System.Exception){
						slotNumber = null;
					}
					return new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair(slotNumber, cardType);
				}
			} catch(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException){
				// SmartCardException, including the no-card case above, passes through unwrapped;
				// anything else is wrapped with Messages[0].
				throw;
			} catch(global::System.Exception ex){
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(Messages[0], ex);
			}
		}

		public override global::java.util.List DetectAllCards(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application app)
		{
			try {
				global::javax.smartcardio.TerminalFactory @default = global::javax.smartcardio.TerminalFactory.getDefault();
				global::java.util.List list = this.ListTerminals(@default, global::javax.smartcardio.CardTerminals.State.CARD_PRESENT);
				int num = list.size();
				if (num == 0)
				{
					// This exception is caught by the outer handler below and rethrown wrapped
					// with Messages[0].
					throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(Messages[1]);
				}
				global::java.util.ArrayList list2 = new global::java.util.ArrayList();
				global::java.util.Iterator iterator = list.iterator();
				// A failure on any single terminal aborts the whole call, so no partial list is
				// returned.
				while (iterator.hasNext()){
					global::javax.smartcardio.CardTerminal cardTerminal = (global::javax.smartcardio.CardTerminal)iterator.next();
					string name = cardTerminal.getName();
					global::javax.smartcardio.Card card = cardTerminal.connect("*");
					string text = ToHexString(card.getATR().getBytes());
					card.disconnect(false);
					// Uses SmartCard.findCardType here, whereas the other detect methods use
					// CardType.getCardTypeFromATR.
					global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType cardType = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCard.findCardType(text, app);
					if(cardType == global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.UNKNOWN){
						list2.add(new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair(null, cardType));
						continue;
					}
					global::java.lang.Long slotNumber;
					try {
						slotNumber = global::java.lang.Long.valueOf(FindSlotForReader(cardType, name));
					} catch(global::System.Exception){
						slotNumber = null;
					}
					list2.add(new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair(slotNumber, cardType));
				}
				return list2;
			} catch(global::System.Exception ex){
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(Messages[0], ex);
			}
		}

		public override global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectCardInTerminalWithApp(string readerName, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application app)
		{
			try {
				global::javax.smartcardio.TerminalFactory @default = global::javax.smartcardio.TerminalFactory.getDefault();
				global::javax.smartcardio.CardTerminal terminal = @default.terminals().getTerminal(readerName);
				global::javax.smartcardio.Card card = terminal.connect("*");
				string text = ToHexString(card.getATR().getBytes());
				card.disconnect(false);
				global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType cardType = global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.getCardTypeFromATR(text, app);
				// Stays null for UNKNOWN cards and when the slot lookup fails.
				global::java.lang.Long slotNumber = null;
				try {
					if (cardType != global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.UNKNOWN)
					{
						slotNumber = global::java.lang.Long.valueOf(FindSlotForReader(cardType, readerName));
					}
				} catch(global::System.Exception){
					slotNumber = null;
				}
				var pair = new global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair(slotNumber, cardType);
				return pair;
			} catch(global::System.Exception ex){
				// Any failure, from terminal lookup through card connection, is reported with
				// Messages[5].
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(Messages[5], ex);
			}
		}

		internal SmartOpJ6()
		{
		}

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectFirstCardDefault()
		{
			// Uses EsignatureApplication as the Application for the ATR mapping.
			return this.DetectFirstCard(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application.EsignatureApplication);
		}

		public virtual global::java.util.List DetectAllCardsDefault()
		{
			return this.DetectAllCards(global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application.EsignatureApplication);
		}

		public override string[] GetTerminalNames()
		{
			try {
				global::javax.smartcardio.TerminalFactory @default = global::javax.smartcardio.TerminalFactory.getDefault();
				// Returns only readers that currently hold a card, not every attached reader.
				global::java.util.List list = this.ListTerminals(@default, global::javax.smartcardio.CardTerminals.State.CARD_PRESENT);
				string[] value = new string[list.size()];
				for (int num = 0; num < list.size(); num++)
				{
					value[num] = ((global::javax.smartcardio.CardTerminal)list.@get(num)).getName();
				}
				return value;
			} catch(global::javax.smartcardio.CardException ex){
				throw new global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException(Messages[2], ex);
			}
		}

		public override global::tr.gov.galrebex.renvevik.raldevia.api.common.util.bag.Pair DetectCardInTerminal(string readerName)
		{
			return this.DetectCardInTerminalWithApp(readerName, global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.Application.EsignatureApplication);
		}

		private static string DecodeMessage(string text)
		{
			char[] array = text.ToCharArray();
			for (int index = 0; index < array.Length; index++)
			{
				// XORs each character with the key entry at index % 5; for example, index 7 uses
				// MessageKey[2].
				array[index] = (char)(array[index] ^ MessageKey[index % MessageKey.Length]);
			}
			// Interned so equal texts share a single string instance.
			return string.Intern(new string(array));
		}

		static SmartOpJ6()
		{
			// Fills the table once per type; every method reads from it, so it must run before any
			// member.
			Messages = new string[8]
			{
				DecodeMessage("GQA\u0004'ck3O\"tq3P*vl3F6jhr\u0004*uivI*hav\u0004+gqr\u0004,jp`P6("),
				DecodeMessage("MdaPcrdxM/o%|O6\u007FppQcdp\u007FQ-ghr@*("),
				DecodeMessage("Ed}\u0004-iq3E e``Wcr`aI*hd\u007FW"),
				DecodeMessage("Inf]6ep3h*uqvW*"),
				DecodeMessage("UFRv\u0007Y@Lj\u000CYWVe\u0007CW@{\u0002PDZh\u0002DIV"),
				DecodeMessage("Ed}\u0004-iq3E e``Wcr`aI*hd\u007F"),
				DecodeMessage("hp\u007FH"),
				DecodeMessage("chcP:&daV\"\u007F")
			};
		}
	}
}
