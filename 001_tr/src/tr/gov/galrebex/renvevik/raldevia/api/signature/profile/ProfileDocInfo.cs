/*
 * A profile document identified by URI, which gives its digest under a chosen DigestAlg and its
 * raw content as a stream. Only getProfile declares SignatureException; getDigestOfProfile
 * declares none.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using global::java.io;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.profile
{
	public interface ProfileDocInfo
	{
		string getURI();

		byte[] getDigestOfProfile(global::tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg da);

		[Throws(new string[]
		{
			"tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException"
		})]
		global::java.io.InputStream getProfile();
	}
}
