/*
 * Ties PKCS11Ops to the TKART card type through the base constructor, with no extra members beyond
 * initialization hooks.
 */
using System.Runtime.CompilerServices;
using IKVM;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public class TKartOps : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.PKCS11Ops
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ForceStaticInit()
		{
		}
		
		/// <summary>
		/// CardType.TKART is the only value this class ever passes to PKCS11Ops.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TKartOps() : base(tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.TKART)
		{
		}
		
		[global::IKVM.Attributes.HideFromJava]
		static TKartOps()
		{
			// Runs the base class initializer once, before the first static call such as
			// ForceStaticInit or the first construction.
			tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.PKCS11Ops.RunClassInit();
		}
	}
}
