/*
 * Data that can be signed, identified by URI, resource name and MIME type. getContent returns the
 * content as an InputStream and getDigest returns a digest for a given DigestAlg. Both declare
 * SignatureException.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.io;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature
{
	public interface Signable
	{
		string getURI();

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		global::java.io.InputStream getContent();

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		byte[] getDigest(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg da);

		string getResourceName();

		string getMimeType();
	}
}
