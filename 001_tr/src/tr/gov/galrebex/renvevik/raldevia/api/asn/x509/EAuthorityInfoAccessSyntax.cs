using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>
    /// The authority information access extension: where the issuer's certificate (caIssuers)
    /// and its OCSP responder (ocsp) can be fetched.
    /// </summary>
    [Serializable]
    public class EAuthorityInfoAccessSyntax : BaseASNWrapper
    {
        public EAuthorityInfoAccessSyntax(AuthorityInfoAccessSyntax aObject)
            : base(aObject)
        {
        }

        [Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.common.RALDEVIAException" })]
        public EAuthorityInfoAccessSyntax(byte[] aBytes)
            : base(aBytes, new AuthorityInfoAccessSyntax())
        {
        }

        [HideFromJava]
        protected EAuthorityInfoAccessSyntax(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        private AccessDescription[] elements()
        {
            AuthorityInfoAccessSyntax aia = (AuthorityInfoAccessSyntax)mObject;
            return aia == null || aia.elements == null ? new AccessDescription[0] : aia.elements;
        }

        public virtual int getElementCount()
        {
            return elements().Length;
        }

        public virtual EAccessDescription getElement(int aIndex)
        {
            return new EAccessDescription(elements()[aIndex]);
        }

        /// <summary>URIs of the given access method whose scheme is one of aSchemes (lower case).</summary>
        private java.util.List addresses(Asn1ObjectIdentifier aMethod, params string[] aSchemes)
        {
            java.util.ArrayList result = new java.util.ArrayList();
            foreach (AccessDescription description in elements())
            {
                if (!EExtensions.sameOid(description.accessMethod, aMethod) || description.accessLocation == null)
                {
                    continue;
                }
                string uri = new EGeneralName(description.accessLocation).getUniformResourceIdentifier();
                if (uri == null)
                {
                    continue;
                }
                string lower = uri.ToLowerInvariant();
                foreach (string scheme in aSchemes)
                {
                    if (lower.StartsWith(scheme))
                    {
                        result.add(uri);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>The HTTP(S) addresses of the issuer's certificate (caIssuers), as a list of strings.</summary>
        public virtual java.util.List getHttpAddresses()
        {
            return addresses(EExtensions.ID_AD_CAIssuers, "http://", "https://");
        }

        /// <summary>The LDAP addresses of the issuer's certificate (caIssuers), as a list of strings.</summary>
        public virtual java.util.List getLdapAddresses()
        {
            return addresses(EExtensions.ID_AD_CAIssuers, "ldap://", "ldaps://");
        }

        /// <summary>The OCSP responder addresses (id-ad-ocsp), as a list of strings.</summary>
        public virtual java.util.List getOCSPAddresses()
        {
            return addresses(EExtensions.ID_AD_OCSP, "http://", "https://");
        }
    }
}
