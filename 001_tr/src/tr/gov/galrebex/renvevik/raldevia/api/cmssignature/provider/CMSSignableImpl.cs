/*
 * Adapts an ISignable to the Signable interface, so signature code can read content and digests
 * from it. getContent and getDigest pass straight to the wrapped object. Any exception that maps
 * to a Java exception is rethrown as a SignatureException with that exception as its cause.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using java.io;
	using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

	public class CMSSignableImpl : object, tr.gov.galrebex.renvevik.raldevia.api.signature.Signable
	{
		/// <summary>
		/// Set only by the constructor and not null-checked, so a null argument shows up on the
		/// first content or digest call.
		/// </summary>
		private ISignable signable;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CMSSignableImpl(ISignable aInternal)
		{
			this.signable = aInternal;
		}

		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual InputStream getContent()
		{
			try
			{
				return this.signable.getAsInputStream();
			}
			catch (System.Exception x)
			{
				// MapException gives the Java form of the CLR exception; when it has one, callers
				// see only SignatureException, otherwise the bare throw rethrows the original with
				// its stack trace kept.
				java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(x, ByteCodeHelper.MapFlags.None);
				if (exception != null)
				{
					throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(exception);
				}
				throw;
			}
		}

		[Throws(new string[]{"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getDigest(DigestAlg aDigestAlg)
		{
			try
			{
				// The wrapped object computes the digest with the given algorithm; failures are
				// wrapped the same way as in getContent.
				return this.signable.getMessageDigest(aDigestAlg);
			}
			catch (System.Exception x)
			{
				java.lang.Exception exception = ByteCodeHelper.MapException<java.lang.Exception>(x, ByteCodeHelper.MapFlags.None);
				if (exception != null)
				{
					throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(exception);
				}
				throw;
			}
		}

		public virtual string getURI()
		{
			return null;
		}

		public virtual string getResourceName()
		{
			return null;
		}

		public virtual string getMimeType()
		{
			return null;
		}
	}
}
