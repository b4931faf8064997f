/*
 * Supplies random bytes from a smart card to a BasePRNG through a PKCS#11 session, refilling a
 * 2048-byte buffer on each fillBlock call. The constructor creates a SmartCard for the card type
 * and opens a session on slotNo; every read then uses the stored sessionId. When a read fails,
 * GetRandomData calls CheckSession, which queries the session and reopens it before a single
 * retry. Log and exception texts come from a messages table that the static constructor builds
 * with Unscramble.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using ikvm.@internal;
using IKVM.Runtime;
using java.lang;
using java.util;
using org.slf4j;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.util
{
	public class SmartCardRandom : BasePRNG
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static Logger logger = LoggerFactory.getLogger(ClassLiteral<SmartCardRandom>.Value);

		private SmartCard smartCard;

		/// <summary>
		/// Starts at -1 and is overwritten each time OpenSession succeeds, so a reopened session
		/// silently replaces the old handle for later reads.
		/// </summary>
		private long sessionId;

		private long slotNo;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string[] messages;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void OpenSession()
		{
			try
			{
				this.sessionId = this.smartCard.openSession(this.slotNo);
				logger.info(messages[1]);
				return;
			}
			catch (PKCS11Exception ex)
			{
				// The card error is rethrown unchecked, with a message prefix and the original as
				// the cause, so callers of the constructor or CheckSession see a
				// RALDEVIARuntimeException.
				throw new RALDEVIARuntimeException(new StringBuilder().append(messages[0]).append(ex.getMessage()).toString(), ex);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private byte[] GetRandomData(int length)
		{
			java.lang.Exception failure;
			try
			{
				return this.smartCard.getRandomData(this.sessionId, length);
			}
			catch (System.Exception ex)
			{
				// A null mapping means the failure is not a java.lang.Exception, and the original
				// is rethrown untouched without any retry.
				failure = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (failure == null)
				{
					throw;
				}
			}
			logger.warn(new StringBuilder().append(messages[2]).append(failure.getMessage()).toString());
			// Only one recovery is attempted: the session is checked and reopened if needed, then
			// the read is retried once; a second failure becomes an RALDEVIARuntimeException carrying
			// the cause.
			this.CheckSession();
			try
			{
				return this.smartCard.getRandomData(this.sessionId, length);
			}
			catch (System.Exception ex)
			{
				failure = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (failure == null)
				{
					throw;
				}
			}
			throw new RALDEVIARuntimeException(new StringBuilder().append(messages[2]).append(failure.getMessage()).toString(), failure);
		}

		/// <summary>
		/// Synchronized locks on this instance, so two threads whose reads fail cannot check and
		/// reopen the session at the same time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		private void CheckSession()
		{
			CK_SESSION_INFO sessionInfo = null;
			try
			{
				sessionInfo = this.smartCard.getSessionInfo(this.sessionId);
			}
			catch (PKCS11Exception ex)
			{
				logger.info(new StringBuilder().append(messages[3]).append(ex.getMessage()).append(messages[5]).toString());
				this.OpenSession();
			}
			// A query that returns no info is treated like a failed query, and the session is
			// reopened.
			if (sessionInfo == null)
			{
				logger.info(messages[4]);
				this.OpenSession();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "sun.security.pkcs11.wrapper.PKCS11Exception", "java.io.IOException", "tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.SmartCardException" })]
		public SmartCardRandom(CardType aCardType, long slotNo) : base(messages[6])
		{
			this.smartCard = null;
			this.sessionId = -1L;
			this.slotNo = slotNo;
			this.smartCard = new SmartCard(aCardType);
			this.OpenSession();
			// The buffer is allocated only after OpenSession succeeds, and its length sets how
			// many bytes each refill requests.
			this.buffer = new byte[2048];
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.crypto.LimitReachedException" })]
		public override void fillBlock()
		{
			// The card's array replaces the buffer, so the next refill requests the length of
			// whatever array came back.
			this.buffer = this.GetRandomData(this.buffer.Length);
		}

		public virtual SmartCard getSmartcard()
		{
			return this.smartCard;
		}

		public virtual long getSlotNo()
		{
			return this.slotNo;
		}

		public override object clone()
		{
			return null;
		}

		public override void setup(Map attributes)
		{
		}

		private static string Unscramble(string text)
		{
			char[] chars = text.ToCharArray();
			for (int i = 0; i < chars.Length; i++)
			{
				// Each character is XORed with a key picked by index mod 5: 0 gives 25, 1 gives
				// 38, 2 gives 88, and 3 or 4 give 73. For example, index 7 gives 7 % 5 = 2, so 88.
				chars[i] = (char)((int)chars[i] ^ (i % 5 != 0 ? (i % 5 != 1 ? (i % 5 != 2 ? 73 : 88) : 38) : 25));
			}
			return string.Intern(new string(chars));
		}

		static SmartCardRandom()
		{
			// Indexes 0 to 6 match the uses above, where 0 and 2 prefix exception or warning texts
			// and 6 is the name passed to BasePRNG.
			string[] array = new string[7];
			array[0] = Unscramble("\\T*&;9q0 %|\u0006\u001F,=mO6.iJK9;=ZG*-iJC=-s");
			array[1] = Unscramble("JK9;=ZG*-iJC+: vHx :9I(,'|B");
			array[2] = Unscramble("ZG6'&m\u0006?,=9U=,-9@*&$9u5(;me9;-#");
			array[3] = Unscramble("JK9;=ZG*-ijC=-iJC+: vHx :9o6?(uO<s");
			array[4] = Unscramble("JK9;=ZG*-ijC=-iJC+: vHx :9h-%%5\u0006\u00179,wO6.iJC+: vH");
			array[5] = Unscramble("9t=&9|H1'.9u=::pI6");
			array[6] = Unscramble("jK9;=zG*-\u0016iT6.");
			messages = array;
		}
	}
}
