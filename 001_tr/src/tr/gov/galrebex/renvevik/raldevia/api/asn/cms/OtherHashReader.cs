using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.cms
{
    /// <summary>Reads an OtherHash (ETSI CAdES): a bare SHA-1 value, or an algorithm and value.</summary>
    internal static class OtherHashReader
    {
        private static readonly int[] ID_SHA1 = { 1, 3, 14, 3, 2, 26 };

        internal static int[] algorithm(OtherHash aHash)
        {
            if (aHash == null)
            {
                return null;
            }
            if (aHash.getChoiceID() == OtherHash._SHA1HASH)
            {
                return (int[])ID_SHA1.Clone();
            }
            return ((OtherHashAlgAndValue)aHash.getElement()).hashAlgorithm.algorithm.value;
        }

        internal static byte[] value(OtherHash aHash)
        {
            if (aHash == null)
            {
                return null;
            }
            if (aHash.getChoiceID() == OtherHash._SHA1HASH)
            {
                return ((Asn1OctetString)aHash.getElement()).value;
            }
            return ((OtherHashAlgAndValue)aHash.getElement()).hashValue.value;
        }
    }
}
