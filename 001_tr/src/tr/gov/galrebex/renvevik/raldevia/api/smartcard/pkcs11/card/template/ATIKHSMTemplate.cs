/*
 * Card template for the ATIK HSM card type. It creates an ATIKHSMOps instance on first request and
 * caches it per template, and it keeps a static list of ATR hashes that addATR appends to and
 * getATRHashes copies out.
 */
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	public class ATIKHSMTemplate : CardTemplate
	{
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static List atrHashes;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ATIKHSMTemplate() : base(CardType.ATIKHSM)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			// The ops object is created on the first call and reused after that; mIslem is an
			// instance field, so each template gets its own.
			if (this.mIslem == null)
			{
				this.mIslem = new ATIKHSMOps();
			}
			return this.mIslem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// Returns a fresh array in insertion order, so changes to the array do not reach the
			// shared list.
			return (string[])ATIKHSMTemplate.atrHashes.toArray(new string[0]);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			// The list is static and shared by all instances; duplicates are kept, and it stays
			// empty until callers add entries.
			ATIKHSMTemplate.atrHashes.@add((object)aATR);
		}

		static ATIKHSMTemplate()
		{
			ATIKHSMTemplate.atrHashes = new ArrayList();
		}
	}
}
