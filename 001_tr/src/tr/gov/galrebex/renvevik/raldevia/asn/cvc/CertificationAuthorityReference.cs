/*
 * Wraps an octet string carried under the fixed tag (64, 0, 2) rather than the plain octet string
 * tag, with no limit on its length. The static constructor creates CarTag, which TAG returns, and
 * passes the shared key blob to setKey. decode and encode repeat the tag values literally instead
 * of reading CarTag, so both must stay in step with it.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using IKVM.Runtime;
using com.garlabex.asn1j.runtime;
using java.io;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]
	public class CertificationAuthorityReference : Asn1OctetString
	{
		private new const long serialVersionUID = (long)55L;

		static CertificationAuthorityReference()
		{
			CarTag = new Asn1Tag((short)64, (short)0, 2);
			setKey(EncodedKeyData.KeyBlob);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificationAuthorityReference()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificationAuthorityReference(byte[] data)
			: base(data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificationAuthorityReference(byte[] data, int offset, int nbytes)
			: base(data, offset, nbytes)
		{
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificationAuthorityReference(string value_)
			: base(value_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[]
			{
				"com.garlabex.asn1j.runtime.Asn1Exception", 
				"java.io.IOException"
			})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The tag is matched for any value of @explicit. The length from matchTag is the
			// content size handed to the base decoder.
			int num = Asn1Type.matchTag(buffer, (short)64, (short)0, 2);
			base.decode(buffer, false, num);
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The content goes in first so that its size can be written as the length. For 20
			// bytes the result is 22, counting one identifier octet and one short-form length
			// octet.
			int num = base.encode(buffer, false);
			num += buffer.encodeTagAndLength((short)64, (short)0, 2, num);
			return num;
		}

		/// <summary>
		/// .NET serialization uses this constructor. It only forwards the SerializationInfo and
		/// context to the base type.
		/// </summary>
		[HideFromJava]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected CertificationAuthorityReference(SerializationInfo e, StreamingContext f)
			: base(e, f)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public new static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return CarTag;
			}
		}

		internal static Asn1Tag CarTag;
	}
}
