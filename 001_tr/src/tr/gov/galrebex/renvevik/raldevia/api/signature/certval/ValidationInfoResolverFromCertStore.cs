/*
 * Sets up a validation-info resolver that adds one certificate-store-backed finder each for
 * referenced certificates, CRLs and OCSP responses when constructed.
 */
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval.impl;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
    public class ValidationInfoResolverFromCertStore : ValidationInfoResolver
    {
        public ValidationInfoResolverFromCertStore()
        {
            // Each add call takes an array, so the single finder is wrapped in a one-element
            // array.
            this.addCertificateResolvers(new ReferencedCertificateFinder[] { new ReferencedCertFinderFromCertStore() });
            this.addCrlResolvers(new ReferencedCRLFinder[] { new ReferencedCRLFinderFromCertStore() });
            this.addOcspResolvers(new ReferencedOCSPResponseFinder[] { new ReferencedOCSPResponseFinderFromCertStore() });
        }
    }
}
