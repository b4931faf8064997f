/*
 * Card template for the TKART card type. It returns a lazily created TKartOps and keeps a static
 * ATR hash list that starts empty. It overrides none of the key template methods, so those
 * attribute lists come from the base class unchanged.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.template
{
	using IKVM.Attributes;
	using System;
	using System.Runtime.CompilerServices;
	using tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops;
	
	public class TKartTemplate : CardTemplate
	{
		[Signature("Ljava/util/List<Ljava/lang/String;>;")]
		private static java.util.List c;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TKartTemplate() : base(CardType.TKART)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override IPKCS11Ops getPKCS11Ops()
		{
			if (mIslem == null)
				mIslem = new TKartOps();
			return mIslem;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string[] getATRHashes()
		{
			// Returns an empty array until addATR has added an entry.
			return (string[])c.toArray(new string[0]);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void addATR(string aATR)
		{
			c.add(aATR);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void StaticInitMarker()
		{
		}
		
		static TKartTemplate()
		{
			CardTemplate.InitializeStatics();
			c = new java.util.ArrayList();
		}
	}
}
