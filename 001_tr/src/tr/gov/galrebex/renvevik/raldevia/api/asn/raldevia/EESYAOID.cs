using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.raldevia;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
    /// <summary>The product's own object identifiers, from the generated value table.</summary>
    public class EESYAOID : java.lang.Object
    {
        public static readonly Asn1ObjectIdentifier CAControlRequest = new Asn1ObjectIdentifier(_raldeviaValues.id_cmpCAControlReqMsg);
        public static readonly Asn1ObjectIdentifier CAControlResponse = new Asn1ObjectIdentifier(_raldeviaValues.id_cmpCAControlRepMsg);
        public static readonly Asn1ObjectIdentifier SDO_HASH_OID = new Asn1ObjectIdentifier(_raldeviaValues.id_RALDEVIA_SDO);
    }
}
