using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.Pkcs1Pkcs8
{
    /// <summary>
    /// Key data handed to Asn1Type.setKey by this package's types. Its content is hidden and not
    /// recovered here, so the fields stay unset.
    /// </summary>
    internal class Pkcs1Pkcs8Table : java.lang.Object
    {
        [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
        public static byte[] Bytes;

        internal Pkcs1Pkcs8Table()
        {
        }
    }
}
