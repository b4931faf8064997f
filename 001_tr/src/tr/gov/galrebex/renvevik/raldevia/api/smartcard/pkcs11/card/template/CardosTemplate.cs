/*
 * Supplies the card template for the CARDOS card type. It lazily creates a CardosOps and caches it
 * in the inherited mIslem field. It extends the base class's RSA key-creation attribute lists with
 * extra entries. It also keeps a static ATR list shared by every instance, which addATR appends to
 * and getATRHashes copies out; the static constructor initializes CardTemplate before building
 * that list.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.math;
using java.util;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	public class CardosTemplate : CardTemplate
	{
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static List c;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CardosTemplate()
			: base(CardType.CARDOS)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			// The ops object is built on the first call, and later calls return that same
			// instance.
			if (mIslem == null)
			{
				mIslem = new CardosOps();
			}
			return mIslem;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getRSAPrivateKeyCreateTemplate(string aKeyLabel, bool aIsSign, bool aIsEncrypt)
		{
			int isSign = (aIsSign ? 1 : 0);
			int isEncrypt = (aIsEncrypt ? 1 : 0);
			// Attributes are added to the list the base returns, so the base entries come first
			// and these three follow; only the last depends on aIsSign.
			List list = base.getRSAPrivateKeyCreateTemplate(aKeyLabel, isSign != 0, isEncrypt != 0);
			list.add(new CK_ATTRIBUTE(263L, true));
			list.add(new CK_ATTRIBUTE(259L, true));
			list.add(new CK_ATTRIBUTE(265L, isSign != 0));
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;ILjava/math/BigInteger;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getRSAPublicKeyCreateTemplate(string aKeyLabel, int aModulusBits, BigInteger aPublicExponent, bool aIsSign, bool aIsEncrypt)
		{
			int isSign = (aIsSign ? 1 : 0);
			int isEncrypt = (aIsEncrypt ? 1 : 0);
			List list = base.getRSAPublicKeyCreateTemplate(aKeyLabel, aModulusBits, aPublicExponent, isSign != 0, isEncrypt != 0);
			// The second appended attribute takes its value from aIsSign, not aIsEncrypt.
			list.add(new CK_ATTRIBUTE(262L, true));
			list.add(new CK_ATTRIBUTE(267L, isSign != 0));
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// The list is copied into a new array, so callers who change the array do not alter
			// the shared list.
			return (string[])c.toArray((object[])new string[0]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			c.add((object)aATR);
		}

		static CardosTemplate()
		{
			CardTemplate.EnsureInitialized();
			c = new ArrayList();
			c.add((object)"");
		}
	}
}
