/*
 * A PrintableString restricted to exactly two characters. decode checks the length after the base
 * class has read the value, and encode checks it before anything is written. Both throw
 * Asn1ConsVioException carrying the stored message and the actual length.
 */
using System;
using System.Runtime.Serialization;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified 
{
	[Serializable]
	public class CountryOfCitizenship : Asn1PrintableString {
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Assigned by the static constructor, so the message is ready before any instance can
		/// decode or encode.
		/// </summary>
		private static readonly string __Lcom_garlabex_asn1j_runtime_Asn1Exception_constant = null;
		public CountryOfCitizenship() {}
		public CountryOfCitizenship(string value_) : base(value_) {}
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
			if (getLength() != 2)
				throw new Asn1ConsVioException(__Lcom_garlabex_asn1j_runtime_Asn1Exception_constant,
				 getLength());
	    }
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
        {
			// Checking first means an invalid value such as "TUR" throws with length 3 and leaves
			// the buffer untouched.
			if (getLength() != 2)
				throw new Asn1ConsVioException(__Lcom_garlabex_asn1j_runtime_Asn1Exception_constant,
				 getLength());
			return base.encode(buffer, @explicit);
		}
		static CountryOfCitizenship()
        {
            // The base PrintableString statics are set up before this class builds its own.
            Asn1PrintableString.InitializeStatics();
            const string s = "C_~ckJ]~G&\r";

            var toCharArray = s.ToCharArray();
            // Each character is XOR-ed with one of five keys chosen by its index modulo 5. Index 7
            // gives 7 % 5 = 2, so key 10.
            for (int i = 0; i < toCharArray.Length; i++)
            {
                int k;
                switch (i % 5)
                {
                    case 0: k = 36; break;
                    case 1: k = 58; break;
                    case 2: k = 10; break;
                    case 3: k = 47; break;
                    default: k = 14; break;
                }
                toCharArray[i] = (char) (toCharArray[i] ^ k);
            }
            // The interned result becomes the message passed to every length-violation exception
            // in this class.
            var text = string.Intern(new string(toCharArray));
            __Lcom_garlabex_asn1j_runtime_Asn1Exception_constant = text;
            Asn1Type.setKey(ByteTable.Data);
        }
		[HideFromJava]
		protected CountryOfCitizenship(SerializationInfo __p1, StreamingContext __p2) : base(__p1, __p2) {}
        public static void InitializeStatics7() {
        }
    }
}
