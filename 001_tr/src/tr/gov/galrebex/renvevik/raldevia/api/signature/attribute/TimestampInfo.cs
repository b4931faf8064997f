/*
 * Gives a timestamp's TimestampType together with its ESignedData and the TSTInfo content. This
 * follows the RFC 3161 layout, in which the TSTInfo is the content signed inside that SignedData.
 */
using RSA = System.Security.Cryptography.RSA;
using DSA = System.Security.Cryptography.DSA;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using ikvm.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.attribute
{
	public interface TimestampInfo
	{
		global::tr.gov.galrebex.renvevik.raldevia.api.asn.pkixtsp.ETSTInfo getTSTInfo();

		global::tr.gov.galrebex.renvevik.raldevia.api.signature.attribute.TimestampType getType();

		global::tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignedData getSignedData();
	}
}
