/*
 * Defines an ASN.1 type that adds no fields or encoding of its own to PDSParameter: each
 * constructor and the decode and encode overrides pass straight to the base, and encode returns
 * the byte count the base reports. The static constructor calls PDSParameter.ResetStatics and then
 * Asn1Type.setKey with EncodingKeys.meq, in that order.
 */
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
    [System.Serializable]
    public class LocalPostalAttributes : PDSParameter
    {
        private const long serialVersionUID = 55L;

        public static void ReservedNoOp()
        {
        }

        public LocalPostalAttributes()
        {
        }

        public LocalPostalAttributes(Asn1PrintableString printable_string_, Asn1T61String teletex_string_)
            : base(printable_string_, teletex_string_)
        {
        }

        public LocalPostalAttributes(string printable_string_, string teletex_string_)
            : base(printable_string_, teletex_string_)
        {
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            base.decode(buffer, @explicit, implicitLength);
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int length = base.encode(buffer, @explicit);
            return length;
        }

        /// <summary>
        /// The runtime runs this once, before the first instance is created or any static member is
        /// used, so setKey has been called before any encode or decode on this type.
        /// </summary>
        static LocalPostalAttributes()
        {
            PDSParameter.ResetStatics();
            Asn1Type.setKey(EncodingKeys.meq);
        }

        protected LocalPostalAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}
