/*
 * Turns complete certificate references into certificate values and complete revocation references
 * into revocation values, each lookup declaring CMSSignatureException.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;


namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	public interface ValueFinder
	{
		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		ECertificateValues findCertValues(ECompleteCertificateReferences references);

		[global::IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.cmssignature.CMSSignatureException" })]
		ERevocationValues findRevocationValues(ECompleteRevocationReferences references);
	}
}
