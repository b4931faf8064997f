/*
 * Card template for ACS cards. It creates an AcsOps instance once and caches it, extends the base
 * RSA key creation templates with extra PKCS#11 attributes, and keeps a static list of ATR hashes
 * that addATR fills and getATRHashes copies out.
 */
using IKVM.Attributes;
using java.math;
using java.util;
using sun.security.pkcs11.wrapper;
using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	public class AcsTemplate : CardTemplate
	{
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static List atrHashes;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AcsTemplate() : base(CardType.ACS)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			// The ops object is built on the first call and reused by later calls on the same
			// template instance.
			if (this.mIslem == null)
			{
				this.mIslem = new AcsOps();
			}
			return this.mIslem;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getRSAPrivateKeyCreateTemplate(string aKeyLabel, bool aIsSign, bool aIsEncrypt)
		{
			// Starts from the base private-key template and appends CKA_UNWRAP true, CKA_SENSITIVE
			// true and CKA_SIGN_RECOVER equal to aIsSign; aIsEncrypt is used only by the base.
			List template = base.getRSAPrivateKeyCreateTemplate(
				aKeyLabel,
				aIsSign,
				aIsEncrypt
			);

			template.@add((object)new CK_ATTRIBUTE(263L, true));
			template.@add((object)new CK_ATTRIBUTE(259L, true));
			template.@add((object)new CK_ATTRIBUTE(265L, aIsSign));

			return template;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;ILjava/math/BigInteger;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override List getRSAPublicKeyCreateTemplate(
			string aKeyLabel,
			int aModulusBits,
			BigInteger aPublicExponent,
			bool aIsSign,
			bool aIsEncrypt)
		{
			// Appends CKA_WRAP true and CKA_VERIFY_RECOVER equal to aIsSign to the base public-key
			// template, matching the unwrap and sign-recover attributes added on the private side.
			List template = base.getRSAPublicKeyCreateTemplate(
				aKeyLabel,
				aModulusBits,
				aPublicExponent,
				aIsSign,
				aIsEncrypt
			);

			template.@add((object)new CK_ATTRIBUTE(262L, true));
			template.@add((object)new CK_ATTRIBUTE(267L, aIsSign));

			return template;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// Returns a new array in insertion order on each call, so callers cannot change the
			// shared list through it.
			return (string[])AcsTemplate.atrHashes.toArray(new string[0]);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			// Appends to a static list shared by every AcsTemplate; duplicates are not filtered.
			AcsTemplate.atrHashes.@add((object)aATR);
		}

		static AcsTemplate()
		{
			AcsTemplate.atrHashes = new ArrayList();
		}
	}
}
