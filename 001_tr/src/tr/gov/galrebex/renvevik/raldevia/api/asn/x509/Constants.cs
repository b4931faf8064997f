using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.x509
{
    /// <summary>Access method identifiers of the authority/subject information access extensions (RFC 5280 4.2.2).</summary>
    public class Constants : java.lang.Object
    {
        /// <summary>id-ad-ocsp (1.3.6.1.5.5.7.48.1).</summary>
        public static readonly Asn1ObjectIdentifier ID_AD_OCSP = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 1 });
        /// <summary>id-ad-caIssuers (1.3.6.1.5.5.7.48.2).</summary>
        public static readonly Asn1ObjectIdentifier ID_AD_CAISSUERS = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 2 });
        /// <summary>id-ad-timeStamping (1.3.6.1.5.5.7.48.3).</summary>
        public static readonly Asn1ObjectIdentifier ID_AD_TIMESTAMPING = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 3 });
        /// <summary>id-ad-caRepository (1.3.6.1.5.5.7.48.5).</summary>
        public static readonly Asn1ObjectIdentifier ID_AD_CAREPOSITORY = new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 48, 5 });
    }
}
