/*
 * Wraps an X.509 Extension: an OID, a critical flag, and the value as an octet string holding DER
 * bytes. Constructors build it from an OID plus a raw ASN.1 value or a wrapper, from an existing
 * Extension, or by decoding bytes. Getters read the parts back, with the value available as raw
 * bytes or as a DER decode buffer for parsing the inner type.
 */
using tr.gov.galrebex.renvevik.raldevia.asn.x509;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn;
using System.Runtime.Serialization;
using System.Security.Permissions;
using System;


namespace  tr.gov.galrebex.renvevik.raldevia.api.asn.x509{

    [System.Serializable()]
	public class EExtension:BaseASNWrapper{
        public static bool IsFlagSet;

        public static void ValidateStatics(){
        }

        /// <summary>
        /// The value is DER-encoded first and then stored inside an octet string, which is how
        /// extnValue carries it.
        /// </summary>
        public EExtension(Asn1ObjectIdentifier aOid, bool aCritical, Asn1Type aValue):base(new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension(aOid, new Asn1Boolean(aCritical), new Asn1OctetString(derEncode(aValue)))){
        }

        /// <summary>
        /// Same as the Asn1Type form, except that the wrapper supplies its own encoding.
        /// </summary>
        public EExtension(Asn1ObjectIdentifier aOid, bool aCritical, BaseASNWrapper aValue):base(new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension(aOid, new Asn1Boolean(aCritical), new Asn1OctetString(aValue.getEncoded()))){
        }

        public EExtension(tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension aObject):base(aObject){
		}
	
        public virtual Byte[] getValue()
        {
            return ((tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension)(((BaseASNWrapper)this).mObject)).extnValue.value;
        }

        public virtual Asn1DerDecodeBuffer getValueAsDecodeBuffer()
        {
            tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension item =
                (tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension)((BaseASNWrapper)this).mObject;
            // Lets callers decode the inner extension type from the stored octets without copying
            // them into another buffer themselves.
            return new Asn1DerDecodeBuffer(item.extnValue.value);
        }

		/// <summary>
		/// The base class decodes aBytes into the new, empty Extension.
		/// </summary>
		public EExtension (Byte[] aBytes):base(aBytes, new tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension())/*throws RALDEVIAException*/{
			
		}

		public virtual Asn1ObjectIdentifier getIdentifier(){
			return ((tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension)mObject).extnID;
		}

		public virtual Boolean isCritical(){
			return ((tr.gov.galrebex.renvevik.raldevia.asn.x509.Extension )mObject).critical.value;
		}

		protected EExtension(SerializationInfo info, StreamingContext context) : 
				base(info, context)
        {
		}
    }
}
