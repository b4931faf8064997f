/*
 * Wraps a BER printable string whose length must be 1 to 256. Decode reads the value through the
 * base class and then rejects out-of-range lengths, while encode rejects them before writing. The
 * static constructor builds the constraint name reported in violations.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable()]
	public  class CommonName : Asn1PrintableString {
		
		private const long serialVersionUID = 55L;
		private static string constraintName;
		
		public static void Prepare()
		{
		}
		
		public CommonName() 
		{ 
		}
		
		public CommonName(string value_) : 
				base(value_)
		{
		}
		
		public override void  decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
    		int explicitBoolean = ((@explicit) ? 1 : 0);
  			base.decode(buffer, ((explicitBoolean) != 0), implicitLength);
 			
			// The check runs after the base decode because the length is only known once the value
			// is read; lengths 0 or 257 throw.
			if ((this.getLength() < 1) || (this.getLength() > 256))
 			{
				throw new Asn1ConsVioException (constraintName, this.getLength());
 			}
		}
		
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
    		int explicitBoolean = ((@explicit) ? 1 : 0);
		    // The check comes first, so base.encode is never reached for an invalid value.
		    if ((this.getLength() < 1) || (this.getLength() > 256))
 			{
				throw new Asn1ConsVioException (constraintName, this.getLength());
 			}
			int encodedLength = base.encode(buffer, ((explicitBoolean) != 0));
			return encodedLength;
		}
		
  		static CommonName()
		{
			Asn1PrintableString.InitializeStatics();
			constraintName = DecodeText("öòóç\"awtqfghmdsnlvlga`tatqjtoldvsbj\n");
			Asn1Type.setKey(EncodingKeys.meq);
		}
		
		private static string DecodeText(string encoded)
		{
			char[] chars = encoded.ToCharArray();
			int[] keys = new int[] { 97, 17, 37, 116, 36 };
			for (int index = 0; index < chars.Length; index++)
			{
				// Each character is XORed with the key at its index modulo 5, so the five keys
				// repeat across the string.
				chars[index] = (char) (chars[index] ^ keys[index % 5]);
			}
			return string.Intern(new string(chars));
		}
	}
}
