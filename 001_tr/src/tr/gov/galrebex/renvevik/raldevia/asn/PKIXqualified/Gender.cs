/*
 * A PrintableString restricted to exactly one character. decode verifies the length after the base
 * class reads the value, and encode verifies it before writing. Either path throws
 * Asn1ConsVioException with the stored message and the actual length.
 */
using System;
using System.Runtime.Serialization;

using IKVM.Attributes;

using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.PKIXqualified
{
	[Serializable]
	public class Gender : Asn1PrintableString {
		private const long serialVersionUID = 55L;
		/// <summary>
		/// Filled in by the static constructor and used only as the exception message.
		/// </summary>
		private static readonly string __Lcom_garlabex_asn1j_runtime_Asn1Exception_constant = null;
		public Gender() {}
		public Gender(string value_) : base(value_) {}
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
 {
			base.decode(buffer, @explicit, implicitLength);
			// A value such as "MF" has length 2 and is rejected after decoding, with 2 carried in
			// the exception.
			if (getLength() != 1)
				throw new Asn1ConsVioException(__Lcom_garlabex_asn1j_runtime_Asn1Exception_constant,
				 getLength());
        }
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
				// Checked before the base encode, so an empty or longer value throws without
				// writing to the buffer.
				if (getLength() != 1)
				throw new Asn1ConsVioException(__Lcom_garlabex_asn1j_runtime_Asn1Exception_constant,
				 getLength());
			return base.encode(buffer, @explicit);
		}
		static Gender()
        {
            Asn1PrintableString.InitializeStatics();
            const string s = @"elMwhlnMS%+";
            var toCharArray = s.ToCharArray();
            // Each character is XOR-ed with a key chosen by its index modulo 5. Index 3 uses key
            // 59 and index 8 does too, since 8 % 5 = 3.
            for (int i = 0; i < toCharArray.Length; i++)
            {
                int k;
                switch (i % 5)
                {
                    case 0: k = 2; break;
                    case 1: k = 9; break;
                    case 2: k = 57; break;
                    case 3: k = 59; break;
                    default: k = 13; break;
                }
                toCharArray[i] = (char)(toCharArray[i] ^ k);
            }
            var text = string.Intern(new string(toCharArray));
            __Lcom_garlabex_asn1j_runtime_Asn1Exception_constant = text;
            // setKey runs last, after the base statics and the message are in place.
            Asn1Type.setKey(ByteTable.Data);
        }
		[HideFromJava]
		protected Gender(SerializationInfo __p1, StreamingContext __p2) : base(__p1, __p2) {}
        public static void InitializeStatics9() {
        }
    }
}
