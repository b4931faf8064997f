using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cmp
{
    /// <summary>CMP object identifiers (RFC 4210), each wrapped.</summary>
    public class ECmpValues : java.lang.Object
    {
        /// <summary>id-it-suppLangTags (1.3.6.1.5.5.7.4.16).</summary>
        public static readonly BaseASNWrapper SuppLangTagsOid = new BaseASNWrapper(new Asn1ObjectIdentifier(new int[] { 1, 3, 6, 1, 5, 5, 7, 4, 16 }));
    }
}
