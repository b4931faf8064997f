/*
 * A PrintableString restricted to exactly two characters. The length is checked after the base
 * decode reads the value and again before encode writes anything. A mismatch raises
 * Asn1ConsVioException with the stored message and the offending length.
 */
using System;
using System.Runtime.Serialization;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class CountryOfResidence : Asn1PrintableString {
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Set once in the static constructor and shared by decode and encode for their exceptions.
		/// </summary>
		private static readonly string __Lcom_garlabex_asn1j_runtime_Asn1Exception_constant = null;
		public CountryOfResidence() {}
		public CountryOfResidence(string value_) : base(value_) {}
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
			// A decoded value of one or three characters is rejected here, with 1 or 3 reported as
			// the length.
			if (getLength() != 2)
				throw new Asn1ConsVioException(__Lcom_garlabex_asn1j_runtime_Asn1Exception_constant,
				 getLength());
		}
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
{
			if (getLength() != 2)
				throw new Asn1ConsVioException(__Lcom_garlabex_asn1j_runtime_Asn1Exception_constant,
				 getLength());
			return base.encode(buffer, @explicit);
		}
		static CountryOfResidence()
        {
            // Base PrintableString statics are initialised before this class sets its own message
            // and key.
            Asn1PrintableString.InitializeStatics();
            const string s = "tv&=-}t&\u0019`:";

            var toCharArray = s.ToCharArray();
            // Characters are XOR-ed with keys picked by index modulo 5. Index 7 gives 7 % 5 = 2,
            // so key 82; index 0 and index 1 both use 19.
            for (int i = 0; i < toCharArray.Length; i++)
            {
                int k;
                switch (i % 5)
                {
                    case 0: k = 19; break;
                    case 1: k = 19; break;
                    case 2: k = 82; break;
                    case 3: k = 113; break;
                    default: k = 72; break;
                }
                toCharArray[i] = (char)(toCharArray[i] ^ k);
            }
            var text = string.Intern(new string(toCharArray));
            __Lcom_garlabex_asn1j_runtime_Asn1Exception_constant = text;
            Asn1Type.setKey(ByteTable.Data);
        }
		[HideFromJava]
		protected CountryOfResidence(SerializationInfo __p1, StreamingContext __p2) : base(__p1, __p2) {}
        public static void InitializeStatics8() {
        }
    }
}
