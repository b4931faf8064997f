using System;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.pkixtsp
{
	/// <summary>
	/// PKIFailureInfo ::= BIT STRING with the named bits of RFC 3161 2.4.2; trailing zero bits are dropped when encoding.
	/// </summary>
	[Serializable]
	public class PKIFailureInfo : Asn1BitString
	{
		private const long serialVersionUID = 55L;
		public const int badAlg = 0;
		public const int badRequest = 2;
		public const int badDataFormat = 5;
		public const int timeNotAvailable = 14;
		public const int unacceptedPolicy = 15;
		public const int unacceptedExtension = 16;
		public const int addInfoNotAvailable = 17;
		public const int systemFailure = 25;

		public PKIFailureInfo()
		{
			value = new byte[2];
			trimZeroBits = true;
		}

		public PKIFailureInfo(int numbits_, byte[] data) : base(numbits_, data)
		{
			trimZeroBits = true;
		}

		public PKIFailureInfo(byte[] data) : this(data.Length * 8, data)
		{
		}

		public PKIFailureInfo(bool[] bitValues) : base(bitValues)
		{
			trimZeroBits = true;
		}

		static PKIFailureInfo()
		{
			Asn1Type.setKey(ByteTable.Bytes);
		}

		[HideFromJava]
		protected PKIFailureInfo(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
