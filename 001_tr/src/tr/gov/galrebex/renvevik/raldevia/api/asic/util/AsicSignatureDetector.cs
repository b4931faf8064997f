/*
 * Stub detector whose isSignature always returns false without reading the given reader.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.asic.util
{
	public class AsicSignatureDetector : java.lang.Object
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AsicSignatureDetector()
		{
		}

		public virtual bool isSignature(java.io.InputStreamReader @is)
		{
			return false;
		}
	}
}
