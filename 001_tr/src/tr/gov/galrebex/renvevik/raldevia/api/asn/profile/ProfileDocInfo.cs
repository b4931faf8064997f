using tr.gov.galrebex.renvevik.raldevia.api.asn.profile;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;


namespace tr.gov.galrebex.renvevik.raldevia.api.asn.profile
{
	public interface ProfileDocInfo
	{
		/// <summary>
		/// Digest of the profile selected by path; failures are thrown as RALDEVIAException.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		byte[] getDigestOfProfile(int[] path);

		/// <summary>
		/// Raw profile content; failures are thrown as RALDEVIAException.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
		global::java.io.InputStream getProfile();
	}
}
