// Stand-in for sun.security.util.DerValue: one DER tag-length-value (the PKCS#11 code wraps and unwraps EC points in OCTET STRINGs with it).
using System;

namespace sun.security.util
{
	public class DerValue : java.lang.Object
	{
		public const byte tag_OctetString = 4;

		public readonly byte tag;
		private readonly byte[] data;

		/// <summary>Reads one DER value; bytes after it are ignored.</summary>
		public DerValue(byte[] encoded)
		{
			if (encoded == null || encoded.Length < 2)
				throw new java.io.IOException("DER value too short");
			tag = encoded[0];
			int i = 1;
			int length = encoded[i++];
			if (length == 0x80)
				throw new java.io.IOException("indefinite length is not DER");
			if (length > 0x80)
			{
				int count = length & 0x7F;
				if (count > 4 || i + count > encoded.Length)
					throw new java.io.IOException("bad DER length");
				length = 0;
				for (int k = 0; k < count; k++)
					length = (length << 8) | encoded[i++];
			}
			if (length < 0 || i + length > encoded.Length)
				throw new java.io.IOException("DER length exceeds the data");
			data = new byte[length];
			Array.Copy(encoded, i, data, 0, length);
		}

		public DerValue(byte tag, byte[] value)
		{
			this.tag = tag;
			data = (byte[])value.Clone();
		}

		/// <summary>The content octets.</summary>
		public virtual byte[] getDataBytes()
		{
			return (byte[])data.Clone();
		}

		public virtual byte getTag()
		{
			return tag;
		}

		/// <summary>The DER encoding: tag, definite length, content.</summary>
		public virtual byte[] toByteArray()
		{
			byte[] length;
			int n = data.Length;
			if (n < 0x80) length = new[] { (byte)n };
			else if (n <= 0xFF) length = new byte[] { 0x81, (byte)n };
			else if (n <= 0xFFFF) length = new byte[] { 0x82, (byte)(n >> 8), (byte)n };
			else length = new byte[] { 0x83, (byte)(n >> 16), (byte)(n >> 8), (byte)n };
			byte[] result = new byte[1 + length.Length + n];
			result[0] = tag;
			Array.Copy(length, 0, result, 1, length.Length);
			Array.Copy(data, 0, result, 1 + length.Length, n);
			return result;
		}
	}
}
