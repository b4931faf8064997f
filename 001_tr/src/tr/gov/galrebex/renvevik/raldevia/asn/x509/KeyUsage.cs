using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	/// <summary>
	/// KeyUsage ::= BIT STRING with the named bits of RFC 5280 4.2.1.3; trailing zero bits are dropped when encoding.
	/// </summary>
	[Serializable]
	public class KeyUsage : Asn1BitString
	{
		private const long serialVersionUID = 55L;
		public const int digitalSignature = 0;
		public const int nonRepudiation = 1;
		public const int keyEncipherment = 2;
		public const int dataEncipherment = 3;
		public const int keyAgreement = 4;
		public const int keyCertSign = 5;
		public const int cRLSign = 6;
		public const int encipherOnly = 7;
		public const int decipherOnly = 8;

		public KeyUsage()
		{
			value = new byte[2];
			trimZeroBits = true;
		}

		public KeyUsage(int numbits_, byte[] data) : base(numbits_, data)
		{
			trimZeroBits = true;
		}

		public KeyUsage(byte[] data) : this(data.Length * 8, data)
		{
		}

		public KeyUsage(bool[] bitValues) : base(bitValues)
		{
			trimZeroBits = true;
		}

		static KeyUsage()
		{
			Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		[HideFromJava]
		protected KeyUsage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
