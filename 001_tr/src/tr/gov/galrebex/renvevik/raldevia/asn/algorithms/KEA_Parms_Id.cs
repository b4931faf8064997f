/*
 * Models an OCTET STRING type whose decode and encode defer directly to Asn1OctetString. The
 * static constructor passes AlgorithmKeys.Key to Asn1Type.setKey when the class is first used.
 */
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
    [System.Serializable]
    public class KEA_Parms_Id : Asn1OctetString
    {
        private const long serialVersionUID = 55;

        static KEA_Parms_Id()
        {
            Asn1Type.setKey(AlgorithmKeys.Key);
        }

        public KEA_Parms_Id()
        {
        }

        public KEA_Parms_Id(byte[] data) : base(data)
        {
        }

        /// <summary>
        /// The offset and byte count go unchanged to the base, which defines how the slice is
        /// taken.
        /// </summary>
        public KEA_Parms_Id(byte[] data, int offset, int nbytes) : base(data, offset, nbytes)
        {
        }

        /// <summary>
        /// A string value is handed to the base constructor, which decides how it becomes octets.
        /// </summary>
        public KEA_Parms_Id(string value_) : base(value_)
        {
        }

        public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
        {
            base.decode(buffer, @explicit, implicitLength);
        }

        public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
            int num1 = base.encode(buffer, @explicit);
            return num1;
        }

        protected KEA_Parms_Id(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }
    }
}
