/*
 * Serves as the template for whatever CardType the caller passes in. On first use it initializes
 * the PKCS11Ops class, builds a PKCS11Ops for that type and caches it in mIslem. Its static ATR
 * list starts empty, is filled by addATR and is copied out by getATRHashes.
 */
using IKVM.Attributes;
using java.util;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
using System.Runtime.CompilerServices;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	public class DefaultCardTemplate : CardTemplate
	{
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static List c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultCardTemplate(CardType aCardType)
			: base(aCardType)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			if (mIslem == null)
			{
				DefaultCardTemplate defaultCardTemplate = this;
				PKCS11Ops.RunClassInit();
				defaultCardTemplate.mIslem = new PKCS11Ops(cardType);
			}
			return mIslem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// This returns an empty array until addATR has been called.
			return (string[])c.toArray((object[])new string[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			c.add((object)aATR);
		}

		static DefaultCardTemplate()
		{
			CardTemplate.EnsureInitialized();
			c = new ArrayList();
		}
	}
}
