using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>The authority key identifier extension.</summary>
    [Serializable]
    public class EAuthorityKeyIdentifier : BaseASNWrapper
    {
        public EAuthorityKeyIdentifier(AuthorityKeyIdentifier aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EAuthorityKeyIdentifier(byte[] aBytes)
            : base(aBytes, new AuthorityKeyIdentifier())
        {
        }

        [HideFromJava]
        protected EAuthorityKeyIdentifier(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>The key identifier bytes, or null when the extension names the issuer by name and serial only.</summary>
        public virtual byte[] getKeyIdentifier()
        {
            AuthorityKeyIdentifier aki = (AuthorityKeyIdentifier)mObject;
            return aki.keyIdentifier == null ? null : aki.keyIdentifier.value;
        }

        public virtual EGeneralNames getAuthorityCertIssuer()
        {
            AuthorityKeyIdentifier aki = (AuthorityKeyIdentifier)mObject;
            return aki.authorityCertIssuer == null ? null : new EGeneralNames(aki.authorityCertIssuer);
        }

        public virtual java.math.BigInteger getAuthorityCertSerialNumber()
        {
            AuthorityKeyIdentifier aki = (AuthorityKeyIdentifier)mObject;
            return aki.authorityCertSerialNumber == null ? null : aki.authorityCertSerialNumber.value;
        }
    }
}
