/*
 * Presents signable content three ways: as raw bytes, as its digest under a chosen DigestAlg, or
 * as an InputStream. Only the last two declare IOException, and the digest also declares
 * CryptoException.
 */
using java.io;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions;


namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	public interface ISignable
	{
		byte[] getContentData();

		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.crypto.exceptions.CryptoException", "java.io.IOException" })]
		byte[] getMessageDigest(DigestAlg da);

		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
		InputStream getAsInputStream();
	}
}
