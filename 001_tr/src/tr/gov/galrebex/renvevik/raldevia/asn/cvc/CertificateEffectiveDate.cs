/*
 * Holds an octet string that must be exactly 6 bytes long and is carried under the fixed tag (64,
 * 0, 37). The static constructor sets the error label A, the CedTag field returned by TAG, and the
 * key through setKey. decode reads the value first and checks the length afterwards. encode checks
 * before writing anything, so a value of the wrong length never reaches the buffer. Both raise
 * Asn1ConsVioException carrying the label and the actual length.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;
using java.lang;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]
	public class CertificateEffectiveDate : Asn1OctetString
	{
		private new const long serialVersionUID = (long)55L;

		static CertificateEffectiveDate()
		{
			A = DecodeText("@tdV,Ivdra\u000E", 39, 17, 16, 26, 73);
			CertificateEffectiveDate.CedTag = new Asn1Tag((short)64, (short)0, 37);
			setKey(EncodedKeyData.KeyBlob);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateEffectiveDate()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateEffectiveDate(byte[] data)
			: base(data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateEffectiveDate(byte[] data, int offset, int nbytes)
			: base(data, offset, nbytes)
		{
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateEffectiveDate(string value_)
			: base(value_)
		{
		}

		[ThrowsAttribute(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception", 
				"java.io.IOException"
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The tag is matched regardless of @explicit, and the returned length limits what
			// base.decode consumes.
			int num = Asn1Type.matchTag(buffer, (short)64, (short)0, 37);
			base.decode(buffer, false, num);
			// The check runs after decoding, so a 5-byte value is read in full and then rejected
			// with length 5.
			if (getLength() != 6)
			{
				string text = CertificateEffectiveDate.A;
				long num2 = getLength();
				throw new Asn1ConsVioException(text, num2);
			}
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The check runs first: an empty value fails here with length 0, and nothing is
			// written to the buffer.
			if (getLength() != 6)
			{
				string text = CertificateEffectiveDate.A;
				long num = getLength();
				throw new Asn1ConsVioException(text, num);
			}
			int num2 = base.encode(buffer, false);
			// Tag number 37 is above 30, so BER writes it in the multi-octet form. Six content
			// bytes, a two-octet identifier and one length octet give 9.
			num2 += buffer.encodeTagAndLength((short)64, (short)0, 37, num2);
			return num2;
		}

		/// <summary>
		/// XORs each character with keys[index % keys.Length] and interns the result.
		/// </summary>
		private static string DecodeText(string text, params int[] keys)
		{
			char[] chars = text.ToCharArray();
			for (int index = 0; index < chars.Length; index++)
			{
				chars[index] = (char)(chars[index] ^ keys[index % keys.Length]);
			}
			return java.lang.String.instancehelper_intern(new string(chars));
		}

		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CertificateEffectiveDate(SerializationInfo e, StreamingContext f)
			: base(e, f)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public new static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return CedTag;
			}
		}

		internal static Asn1Tag CedTag;
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string A;
	}
}
