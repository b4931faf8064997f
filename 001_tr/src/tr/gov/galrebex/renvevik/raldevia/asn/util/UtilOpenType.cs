using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
    /// <summary>
    /// Moves values in and out of open types (ANY / parameters fields): an open type holds the
    /// complete DER encoding (tag, length, content) of the value.
    /// </summary>
    public class UtilOpenType : java.lang.Object
    {
        /// <summary>An open type holding the DER encoding of aValue.</summary>
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
        public static Asn1OpenType toOpenType(Asn1Type aValue)
        {
            Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
            aValue.encode(buffer, true);
            return new Asn1OpenType(buffer.getMsgCopy());
        }

        /// <summary>Decodes the encoding held by aOpenType into aValue.</summary>
        [IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
        public static void fromOpenType(Asn1OpenType aOpenType, Asn1Type aValue)
        {
            aValue.decode(new Asn1DerDecodeBuffer(aOpenType.value), true, 0);
        }
    }
}
