using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.signaturepolicies
{
    /// <summary>
    /// Key data handed to Asn1Type.setKey by this package's types. Its content is hidden and not
    /// recovered here, so the fields stay unset.
    /// </summary>
    internal class SignaturePolicyConstants : java.lang.Object
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static byte[] EncodedData;

        internal SignaturePolicyConstants()
        {
        }
    }
}
