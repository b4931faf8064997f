/*
 * Card template for the UTIMACO_R2 card type. It supplies a lazily created UtimacoOpsR2 and
 * appends one attribute to the base RSA private key import list. It also keeps a static ATR hash
 * list that starts empty and is filled only through addATR. The other key templates are inherited
 * unchanged.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
	
	public class UtimacoTemplateR2 : CardTemplate
	{
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static java.util.List c;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public UtimacoTemplateR2() : base(CardType.UTIMACO_R2)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			// Once created, the ops object held in mIslem is reused on later calls.
			if (mIslem == null)
				mIslem = new UtimacoOpsR2();
			return mIslem;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/security/interfaces/RSAPrivateCrtKey;Ljava/security/cert/X509Certificate;ZZ)Ljava/util/List<Lsun/security/pkcs11/wrapper/CK_ATTRIBUTE;>;")]
		public override java.util.List getRSAPrivateKeyImportTemplate(string aLabel, java.security.interfaces.RSAPrivateCrtKey aPrivKey, java.security.cert.X509Certificate aCert, bool aIsSign, bool aIsEncrypt)
		{
			int iSign = aIsSign ? 1 : 0;
			int iEncrypt = aIsEncrypt ? 1 : 0;
			java.util.List list = base.getRSAPrivateKeyImportTemplate(aLabel, aPrivKey, aCert, iSign != 0, iEncrypt != 0);
			// Appends attribute code 354 set to false after the base entries. This is the only
			// change from the base import template.
			list.add(new sun.security.pkcs11.wrapper.CK_ATTRIBUTE(354L, false));
			return list;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// Returns a snapshot of the shared list, which stays empty until addATR is called
			// because the static constructor adds nothing.
			return (string[])c.toArray(new string[0]);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			// Appends to the list shared by all instances without checking for duplicates.
			c.add(aATR);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void StaticInitMarker()
		{
		}
		
		static UtimacoTemplateR2()
		{
			// Base statics are initialized before the list is created.
			CardTemplate.InitializeStatics();
			c = new java.util.ArrayList();
		}
	}
}
