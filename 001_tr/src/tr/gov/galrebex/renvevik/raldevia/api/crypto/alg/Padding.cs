/*
 * Provides three shared Padding instances, NONE, PKCS1 and PKCS7, which the static constructor
 * creates once. The class has no fields of its own, so the instances differ only by reference
 * identity.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.crypto.alg
{
	public class Padding : java.lang.Object
	{
		
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding NONE;
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding PKCS1;
		public static global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding PKCS7;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void EnsureInitialized() { }
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Padding() : 
				base()
		{
		}
		
		static Padding()
		{
			// Each value is a separate object, so equality checks compare references.
			NONE = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding();
			PKCS1 = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding();
			PKCS7 = new global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.Padding();
		}
	}
}
