/*
 * Adapts a signature-layer Signable to the ISignable interface by forwarding content and digest
 * requests to the wrapped object. Each method catches exceptions that map to java.lang.Exception,
 * prints their stack trace and rethrows them wrapped. getContentData wraps them in
 * SignatureRuntimeException, and the other two methods wrap them in IOException.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1717

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.provider
{
	public class SignableISignable : java.lang.Object, ISignable
	{
		internal tr.gov.galrebex.renvevik.raldevia.api.signature.Signable signable;

		public SignableISignable(tr.gov.galrebex.renvevik.raldevia.api.signature.Signable aSignable)
		{
			signable = aSignable;
		}

		public virtual byte[] getContentData()
		{
			try
			{
				// Unlike getAsInputStream, this passes the content stream to AsnIO.streamOku and
				// returns the bytes it produces.
				return tr.gov.galrebex.renvevik.raldevia.asn.util.AsnIO.streamOku(signable.getContent());
			}
			catch (Exception e)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				ex.printStackTrace();
				throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureRuntimeException(ex);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException", "java.io.IOException" })]
		public virtual byte[] getMessageDigest(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg aDigestAlg)
		{
			try
			{
				// Digesting is left entirely to the wrapped Signable, and any mapped failure
				// reaches the caller as an IOException wrapping it.
				return signable.getDigest(aDigestAlg);
			}
			catch (Exception x)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(x, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				ex.printStackTrace();
				throw new java.io.IOException(ex);
			}
		}

		[Throws(new string[] { "java.io.IOException" })]
		public virtual java.io.InputStream getAsInputStream()
		{
			try
			{
				// Returns the wrapped Signable's stream directly without reading from it first.
				return signable.getContent();
			}
			catch (Exception e)
			{
				java.lang.Exception ex = ByteCodeHelper.MapException<java.lang.Exception>(e, ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				ex.printStackTrace();
				throw new java.io.IOException(ex);
			}
		}
	}
}
