/*
 * Represents a certificate found to be expired, carrying that certificate alongside the message.
 * The public constructor stores both, and getCertificate returns the stored certificate; a
 * serialization constructor is also provided.
 */
namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute {
    [System.Serializable]
    public class CertificateExpiredException : CMSSignatureException {
        internal tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate Certificate;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public CertificateExpiredException(tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate cert, string msg) : base(msg) {
            // Stored as given without a null check, so getCertificate can return null.
            Certificate = cert;
        }
        public virtual tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ECertificate getCertificate() {
            return Certificate;
        }
        [IKVM.Attributes.HideFromJavaAttribute]
        protected CertificateExpiredException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) {
        }
    }
}
