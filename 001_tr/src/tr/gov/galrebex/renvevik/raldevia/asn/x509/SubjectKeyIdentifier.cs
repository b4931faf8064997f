/*
 * Gives the octet-string type its own name, with every constructor, decode and encode passing
 * straight through to Asn1OctetString. The static constructor calls Asn1OctetString.Placeholder
 * and Asn1Type.setKey once, before the class is first used.
 */
using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509 {
	[Serializable]
    public class SubjectKeyIdentifier : Asn1OctetString
	{
		private const long serialVersionUID = 55L;

		static SubjectKeyIdentifier() {
			Asn1OctetString.Placeholder();
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		public static void InitStatics() {
		}

		// Constructors

		public SubjectKeyIdentifier ()
		   : base() {
		   
		}

		public SubjectKeyIdentifier (byte[] data)
		   : base(data) {
		   
		}

		/// <summary>
		/// Takes nbytes bytes starting at offset in data, checked only by the base class.
		/// </summary>
		public SubjectKeyIdentifier (byte[] data, int offset, int nbytes)
		   : base(data, offset, nbytes) {
		   
		}

		public SubjectKeyIdentifier (string value_)
		   : base(value_) {
		   
		}
		
        public override void decode(Asn1BerDecodeBuffer _buffer,
                                    bool _explicit,
                                    int implicitLength)
        {
            // Adds no length or content rule of its own to the base decoding.
            base.decode(_buffer, _explicit, implicitLength);
        }


        public override System.Int32 encode(Asn1BerEncodeBuffer _buffer, 
                                            bool _explicit)
        {
           // Returns the number of bytes the base class reports writing.
           System.Int32 i1 = base.encode(_buffer, _explicit);
           return i1;
        }
		
		
		//SERIALIZATION FUNCTIONS
		
		protected SubjectKeyIdentifier(SerializationInfo info, StreamingContext ctxt) : base(info, ctxt) {
		}

    }
}
