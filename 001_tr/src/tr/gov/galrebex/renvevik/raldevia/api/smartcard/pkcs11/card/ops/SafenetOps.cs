/*
 * Gives the SafeNet card type to the shared PKCS11Ops operations via the base constructor and
 * otherwise inherits everything.
 */
using System.Runtime.CompilerServices;
using IKVM;
using IKVM.Attributes;
using IKVM.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops
{
	public class SafenetOps : global::tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.PKCS11Ops
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ForceStaticInit()
		{
		}
		
		/// <summary>
		/// Every instance is tied to CardType.SAFENET; no other type can be passed.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SafenetOps() : base(tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.CardType.SAFENET)
		{
		}
		
		[global::IKVM.Attributes.HideFromJava]
		static SafenetOps()
		{
			// Triggered by the first use of SafenetOps, including a call to the empty
			// ForceStaticInit.
			tr.gov.galrebex.renvevik.raldevia.api.smartcard.pkcs11.card.ops.PKCS11Ops.RunClassInit();
		}
	}
}
