/*
 * Defines the card template for SafeSign-type cards. It supplies the PKCS#11 operations object,
 * extends the base class's RSA key create and import attribute lists, and holds a static list of
 * ATR hash strings. Each template method starts from the list the base builds and appends
 * CK_ATTRIBUTE entries with fixed type codes, so the base entries come first. The ATR list is
 * seeded in the static constructor, after the base statics are initialized, with strings passed
 * through unmask. addATR can extend it at runtime, and getATRHashes returns a snapshot array.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
	
	public class SafeSignTemplate : CardTemplate
	{
		/// <summary>
		/// Static list of ATR hash strings shared by all instances. The static constructor seeds it
		/// with four entries, and addATR adds more.
		/// </summary>
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static java.util.List c;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SafeSignTemplate() : base(CardType.SAFESIGN)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			// Creates the SafeSignOps only while mIslem is null, so later calls return the same
			// object.
			if (mIslem == null)
				mIslem = new SafeSignOps();
			return mIslem;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override java.util.List getRSAPrivateKeyCreateTemplate(string aKeyLabel, bool aIsSign, bool aIsEncrypt)
		{
			int iSign = aIsSign ? 1 : 0;
			int iEncrypt = aIsEncrypt ? 1 : 0;
			// Six attributes are appended after the base entries. Only code 265 follows aIsSign;
			// the other five are always true.
			java.util.List list = base.getRSAPrivateKeyCreateTemplate(aKeyLabel, iSign != 0, iEncrypt != 0);
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(263L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(265L, iSign != 0));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(259L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(355L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(357L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(356L, true));
			return list;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;ILjava/math/BigInteger;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override java.util.List getRSAPublicKeyCreateTemplate(string aKeyLabel, int aModulusBits, java.math.BigInteger aPublicExponent, bool aIsSign, bool aIsEncrypt)
		{
			int iSign = aIsSign ? 1 : 0;
			int iEncrypt = aIsEncrypt ? 1 : 0;
			// Five attributes are appended after the base public key entries. Code 267 carries
			// aIsSign, and the rest are fixed at true.
			java.util.List list = base.getRSAPublicKeyCreateTemplate(aKeyLabel, aModulusBits, aPublicExponent, iSign != 0, iEncrypt != 0);
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(262L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(267L, iSign != 0));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(355L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(357L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(356L, true));
			return list;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/security/interfaces/RSAPrivateCrtKey;Ljava/security/cert/X509Certificate;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override java.util.List getRSAPublicKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt)
		{
			int iSign = aIsSign ? 1 : 0;
			int iEncrypt = aIsEncrypt ? 1 : 0;
			// The modulus is used below only for its byte length.
			var modulus = toByteArray(aPrivKey.getModulus());
			java.util.List list = base.getRSAPublicKeyImportTemplate(aLabel, aPrivKey, aCert, iSign != 0, iEncrypt != 0);
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(355L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(357L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(356L, true));
			java.util.List list2 = list;
			// Adds a long-valued attribute with code 289 holding the modulus size in bits, which
			// is the byte count times eight. A 256-byte array gives 2048.
			list2.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(289L, (long)(modulus.Length * 8)));
			return list;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/security/interfaces/RSAPrivateCrtKey;Ljava/security/cert/X509Certificate;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override java.util.List getRSAPrivateKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt)
		{
			int iSign = aIsSign ? 1 : 0;
			int iEncrypt = aIsEncrypt ? 1 : 0;
			java.util.List list = base.getRSAPrivateKeyImportTemplate(aLabel, aPrivKey, aCert, iSign != 0, iEncrypt != 0);
			// These are the same three fixed attributes, 355, 357 and 356, that the other template
			// methods here append.
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(355L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(357L, true));
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(356L, true));
			return list;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// Copies the shared static list into a new array on each call. An empty list gives an
			// empty array.
			return (string[])c.toArray(new string[0]);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			// Appends to the list shared by every SafeSignTemplate without a duplicate or null
			// check. The entry appears in every later getATRHashes result.
			c.add(aATR);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void StaticInitMarker()
		{
		}
		
		/// <summary>
		/// XORs each character with one of five fixed keys chosen by its index mod 5. For example,
		/// index 7 uses key 116 because 7 mod 5 is 2. Because XOR undoes itself, the same routine
		/// also masks plain text. The result is interned.
		/// </summary>
		private static string unmask(string aText)
		{
			char[] chars = java.lang.String.instancehelper_toCharArray(aText);
			for (int i = 0; i < chars.Length; i++)
			{
				int k;
				switch (i % 5)
				{
					case 0:
						k = 79;
						break;
					case 1:
						k = 10;
						break;
					case 2:
						k = 116;
						break;
					case 3:
						k = 95;
						break;
					default:
						k = 103;
						break;
				}
				chars[i] = (char)(chars[i] ^ k);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}
		
		static SafeSignTemplate()
		{
			// Base statics are initialized before this class's list is built.
			CardTemplate.InitializeStatics();
			c = new java.util.ArrayList();
			// Entries are stored already unmasked, so getATRHashes returns the plain strings.
			c.add(unmask("|H6\u001DVw:D\u001CW~:Gn!\n>AgWy=DkV}HDoT\u007F9DoW\u007F2EoR|I"));
			c.add(unmask("|H2\u001EVw:D\u0019!w;Gn!\n>Ak&{9@\u0019R\u007F9FlVz<GmT|9EiR"));
			c.add(unmask("|H6h^{:D\u001CW|OGn!\n<AjTz:@\u001DT}9GfW\u007F:5\u001A"));
			c.add(unmask("|H2gVw:D\u0019!w;Gn!\n>Ak&{9@\u0019R\u007F=BlU|>GnS|"));
		}
	}
}
