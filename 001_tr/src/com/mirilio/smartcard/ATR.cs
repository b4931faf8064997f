/*
 * Decodes a smart card's answer-to-reset into its interface, historical and check bytes, along
 * with the timing and protocol settings derived from them. It also provides a base card class that
 * sends command APDUs through an attached reader. AnswerToReset parses once, in its constructor,
 * following the TD chain to find which TA, TB and TC bytes come next at each level. Card sends
 * each command through the reader set by AttachReader, checks the trailing status word in
 * Transmit, and keeps the last status word for GetSW1SW2. Failures are raised as SCException.
 */
#pragma warning disable 109


namespace com.mirilio.smartcard
{
	public sealed class AnswerToReset : global::java.lang.Object
	{
		private byte[] atrBytes = null;
		
		public AnswerToReset.InterfaceByte TsByte = null;
		public AnswerToReset.InterfaceByte T0Byte = null;
		
		/// <summary>
		/// These arrays are indexed by interface level. Parsing starts at level 1, so slot 0 stays
		/// null and slots 1 to 4 hold levels 1 to 4.
		/// </summary>
		public AnswerToReset.InterfaceByte[] TaBytes = new AnswerToReset.InterfaceByte[5];
		public AnswerToReset.InterfaceByte[] TbBytes = new AnswerToReset.InterfaceByte[5];
		public AnswerToReset.InterfaceByte[] TcBytes = new AnswerToReset.InterfaceByte[5];
		public AnswerToReset.InterfaceByte[] TdBytes = new AnswerToReset.InterfaceByte[5];
		public AnswerToReset.InterfaceByte[] HistoricalBytes = null;
		
		public AnswerToReset.InterfaceByte CheckByte = null;
		
		private byte currentProtocol = (byte) (0);
		
		/// <summary>
		/// A value of 1 means T=0 and 2 means T=1, matching PROTOCOL_T0 and PROTOCOL_T1 in Card.
		/// protocolFlags ORs such bits together and uses 8 for T=15.
		/// </summary>
		public byte convention = (byte) (0);
		public byte protocolFlags = (byte) (0);
		public bool hasSpecificMode = false;
		public int clockRateConversion = 0;
		public int bitRateAdjustment = 0;
		
		public byte guardTime = (byte) (32);
		
		public byte BwiValue = (byte) (0);
		public byte CwiValue = (byte) (0);
		public byte usesChecksum = (byte) (1);
		
		internal static string[] binaryNibbles;
		
		public AnswerToReset(byte[] atr)
		{
			this.atrBytes = atr;
			Parse(atrBytes);
		}

		/// <summary>
		/// Reads TS and T0, then for each level the TA, TB, TC and TD bytes flagged by the previous
		/// high nibble, then the historical bytes, then the check byte. Example: for 3B 02 14 50,
		/// T0 flags no interface bytes, so index stays 1 and the historical bytes are 14 and 50.
		/// </summary>
		private void Parse(byte[] atr)
		{
			bool hasCheckByte = false;
			
			this.TsByte = new InterfaceByte(this, atr[0]);
			this.T0Byte = new InterfaceByte(this, atr[1]);
			
			int indicator = this.T0Byte.Value;
			int index = 1;
			
			int level = 1;
			
			while (index < atr.Length)
			{
				// Bits 0 to 3 of this nibble flag TA, TB, TC and TD for the current level. The
				// mask drops any sign bits left from a negative TD.
				sbyte presence = (sbyte) ((indicator >> 4) & 0xf);
				
				indicator = presence;
				
				if ((presence & 0x1) > 0)
				{
					index++;
					TaBytes[level] = new InterfaceByte(this, atr[index]);
					
					int[] clockRates = new int[]{372, 372, 558, 744, 1116, 1488, 1860, 0, 0, 512, 768, 1024, 1536, 2048, 0, 0};
					int[] bitRates = new int[]{0, 1, 2, 4, 8, 16, 32, 0, 12, 20, 0, 0, 0, 0, 0, 0};
					
					if (level == 1)
					{
						// Example: TA1 = 0x96 gives indexes 9 and 6, so clockRateConversion is 512
						// and bitRateAdjustment is 32. TA1 = 0x11 gives 372 and 1. Codes whose
						// table entry is 0 yield 0.
						int clockIndex = (TaBytes[1].Value >> 4) & 15;
						int bitIndex = TaBytes[1].Value & 15;
						
						clockRateConversion = (clockRates[clockIndex]);
						bitRateAdjustment = (bitRates[bitIndex]);
					}
					else if (level == 2)
					{
						// The low nibble of TA2 names one protocol. A value of 0 sets both fields
						// to 1, a value of 1 sets both to 2, and any other value leaves them
						// unchanged.
						int mode = TaBytes[2].Value & 15;
						
						if (mode == 0)
						{
							protocolFlags = convention = (byte) (1);
						}
						else if (mode == 1)
						{
							protocolFlags = convention = (byte) (2);
						}
					}
					else if (level > 2 && currentProtocol == 1)
					{
						// currentProtocol holds the protocol from the previous TD, so bytes from
						// level 3 on are applied only after a TD that named T=1.
						guardTime = TaBytes[level].Value;
					}
				}
				
				if ((indicator & 0x2) > 0)
				{
					index++;
					TbBytes[level] = new InterfaceByte(this, atr[index]);
					
					if (level > 2 && currentProtocol == 1)
					{
						BwiValue = (byte) (((TbBytes[level].Value >> 4) & 0xf));
						CwiValue = (byte) (((TbBytes[level].Value & 0xf)));
					}
				}
				
				if ((indicator & 0x4) > 0)
				{
					index++;
					TcBytes[level] = new InterfaceByte(this, atr[index]);
					
					if (level > 2)
					{
						if (TcBytes[level].Value == 1)
						{
							// A TC value of 1 clears usesChecksum and 0 sets it. Any other value
							// keeps the prior setting, which defaults to 1.
							usesChecksum = 0;
						}
						else if (TcBytes[level].Value == 0)
						{
							usesChecksum = 1;
						}
					}

				}
				
				// Without a TD byte there is no further level, so index stays on the last
				// interface byte read.
				if ((indicator & 0x8) <= 0)
				{
					break;
				}
				
				index++;
				// The TD byte becomes the presence indicator for the next level.
				indicator = (sbyte) atr[index];
				
				TdBytes[level] = new InterfaceByte(this, atr[index]);
				
				int protocol = TdBytes[level].Value & 15;
				
				// Only TD1 sets convention here. TA2 is read after TD1 and can overwrite this
				// value.
				if (level == 1)
				{
					if (protocol == 0)
					{
						convention = (byte) (1);
					}
					else if (protocol == 1)
					{
						convention = (byte) (2);
					}
				}
				
				if (protocol == 0)
				{
					protocolFlags = (byte) (protocolFlags | 1);
				}
				else if (protocol == 1)
				{
					protocolFlags = (byte) (protocolFlags | 2);
				}
				else if (protocol == 15)
				{
					protocolFlags = (byte) (protocolFlags | 8);
				}
				
				currentProtocol = (byte) ((TdBytes[level].Value & 15));
				
				// Any TD that names a non-zero protocol means the ATR ends with a check byte,
				// which is taken as the last array byte.
				if (currentProtocol != 0)
				{
					hasCheckByte = true;
				}
				
				level++;
			}
			
			// When neither TD1 nor TA2 chose T=0 or T=1, the card is treated as T=0.
			if (convention == 0)
			{
				convention = (byte) (1);
				protocolFlags = (byte) (protocolFlags | 1);
			}
			
			// The low nibble of T0 counts the historical bytes, which start right after the last
			// interface byte.
			indicator = T0Byte.Value & 15;
			HistoricalBytes = new InterfaceByte[indicator];
			
			level = 0;
			for (; level < indicator; level++)
			{
				HistoricalBytes[level] = new InterfaceByte(this, atr[index + 1 + level]);
			}

			if (hasCheckByte)
			{
				CheckByte = new InterfaceByte(this, atr[atr.Length - 1]);
			}
		}
		
		static AnswerToReset()
		{
			// Maps each nibble value from 0 to 15 to its four-digit binary text.
			binaryNibbles = new string[]{"0000", "0001", "0010", "0011", "0100", "0101", "0110", "0111", "1000", "1001", "1010", "1011", "1100", "1101", "1110", "1111"};
		}
		
		/// <summary>
		/// Holds one raw ATR byte and the parser that created it. toString renders two uppercase
		/// hex digits, so 0x3B becomes "3B".
		/// </summary>
		public sealed class InterfaceByte : global::java.lang.Object
		{
			public byte Value;
			internal AnswerToReset owner;
			
			internal InterfaceByte(AnswerToReset owner, byte value)
			{
				this.owner = owner;
				this.Value = value;
			}
			
			public sealed override string toString()
			{
				return global::java.lang.String.format("%02X", new object[]{global::java.lang.Byte.valueOf(this.Value)});
			}
		}
	}
	
	/// <summary>
	/// Subclasses decide from the ATR whether they handle a card. AttachReader must run before
	/// Transmit, Disconnect or isPresent, because they all use the reader.
	/// </summary>
	public abstract class Card : global::java.lang.Object
	{
		private com.mirilio.ccid.b reader = null;
		private int statusWord = 0;

		public const byte PROTOCOL_T0 = 1;
		public const byte PROTOCOL_T1 = 2;
		public const byte PROTOCOL_ANY = 3;
		public const byte PROTOCOL_RAW = 4;
		public const byte PROTOCOL_T15 = 8;

		public abstract bool IdentifyCard(byte[] atr);
		
		public virtual void AttachReader(com.mirilio.ccid.b reader)
		{
			this.reader = reader;
		}
		
		/// <summary>
		/// Builds SELECT by name as 00 A4 04 00, then Lc, the AID and Le 00, so the command is six
		/// bytes longer than the AID. It requires status 0x9000 (36864).
		/// </summary>
		protected internal virtual byte[] Select(byte[] data)
		{
			if (data == null)
			{
				throw new global::java.lang.NullPointerException("aid must not be null");
			}
			
			byte[] command = new byte[data.Length + 6];
			
			command[0] = (byte) (0);
			command[1] = (byte) (0xa4);
			command[2] = (byte) (4);
			command[3] = (byte) (0);
			command[4] = (byte) (data.Length);
			
			global::System.Array.Copy(data, 0, command, 5, data.Length);
			
			command[command.Length - 1] = (byte) (0);
			
			return Transmit(command, 36864, "SELECT");
		}
		
		public virtual byte[] Transmit(byte[] apdu)
		{
			if (apdu == null)
			{
				throw new global::java.lang.NullPointerException();
			}
			
			return this.reader.Transmit(apdu);
		}
		
		public byte[] Transmit(byte[] data, int swExpected, string commandName)
		{
			try
			{
				data = Transmit(data);
			}
			catch (SCException e)
			{
				e.printStackTrace();
				
				if (commandName == null)
				{
					// When there is no name to report, the original exception is rethrown
					// unchanged.
					throw;
				}
				
				string failure = (new global::java.lang.StringBuilder()).append(commandName).append(" transmit failed").toString();
				
				throw new SCException(failure, e);
			}
			
			// A response must carry at least SW1 and SW2.
			if (data == null || data.Length < 2)
			{
				string missing = (new global::java.lang.StringBuilder()).append(commandName).append(" SW1/2 not available").toString();
				throw new SCException(missing);
			}
			
			int sw1 = (data[data.Length - 2] & 0x00ff);
			int sw2 = (data[data.Length - 1] & 0x00ff);
			
			// The word is stored before the comparison, so GetSW1SW2 reports the card's status
			// even after a mismatch; for example, 6A 82 gives 0x6A82. The returned array still
			// ends with both status bytes.
			this.statusWord = sw1 << 8 | sw2;
			
			if (this.statusWord != swExpected)
			{
				string error = (new global::java.lang.StringBuilder()).append(commandName).append(" SW1/2 error: ").append(global::java.lang.String.format("%1$04X", new object[]{global::java.lang.Integer.valueOf(this.statusWord)})).toString();
				
				throw new SCException(error);
			}
			return data;
		}
		
		public Card() : base()
		{
			this.reader = null;
			this.statusWord = 0;
		}
		
		protected override void finalize()
		{
		}

		public virtual void Disconnect()
		{
			this.reader.DisConnectCard();
		}
		
		public virtual bool isPresent()
		{
			return this.reader.isCardPresent();
		}
		
		public virtual int GetSW1SW2()
		{
			return this.statusWord;
		}
		
		public virtual byte[] GetSW1SW2Bytes()
		{
			byte[] bytes = new byte[2];
			
			// Splits the stored word back into SW1 and SW2, so 0x9000 gives 90 00.
			bytes[0] = (byte) ((this.statusWord >> 8 & 0x00ff));
			bytes[1] = (byte) ((this.statusWord & 0x00ff));
			
			return bytes;
		}
		
		protected internal virtual void SelectApplication(byte[] aid)
		{
			try
			{
				Select(aid);
			}
			catch (SCException e)
			{
				// Any SELECT failure, whether in transport or in the status word, becomes a "no
				// application" error with the cause attached.
				throw new SCException("no application", e);
			}
		}
	}
	
	[global::System.Serializable]
	public class SCException : global::java.lang.Exception
	{
		private const long serialVersionUID = -7466330288320126152L;
		
		public SCException(string message) : base(message)
		{ }
		
		public SCException(string message, global::java.lang.Exception e) : base(message, e)
		{ }
		
		public SCException()
		{ }
		
		[global::IKVM.Attributes.HideFromJava]
		protected SCException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
