/*
 * Wraps an octet string that is written and read under the fixed tag (0, 0, 6) instead of the
 * octet string's own tag. The static constructor builds that tag into OidTag, which TAG exposes,
 * and passes the shared key blob to setKey. decode and encode hard-code the same three values, so
 * a change to the tag has to be made in all three places.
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
	public class AlgorithmIdentifier2 : Asn1OctetString
	{
		private new const long serialVersionUID = (long)55L;

		static AlgorithmIdentifier2()
		{
			OidTag = new Asn1Tag((short)0, (short)0, 6);
			setKey(EncodedKeyData.KeyBlob);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier2()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier2(byte[] data)
			: base(data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier2(byte[] data, int offset, int nbytes)
			: base(data, offset, nbytes)
		{
		}

		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public AlgorithmIdentifier2(string value_)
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
			// The tag is matched whatever @explicit says, and implicitLength is not used. The
			// length returned by matchTag bounds the content the base class reads, which is why
			// base.decode gets explicit false.
			int num = Asn1Type.matchTag(buffer, (short)0, (short)0, 6);
			base.decode(buffer, false, num);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Content is encoded first so that its byte count is known for the length octets. The
			// sum is the full size: 4 content bytes plus one tag octet and one length octet give
			// 6.
			int num = base.encode(buffer, false);
			num += buffer.encodeTagAndLength((short)0, (short)0, 6, num);
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[HideFromJava]
		protected AlgorithmIdentifier2(SerializationInfo e, StreamingContext f)
			: base(e, f)
		{
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public new static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return OidTag;
			}
		}

		internal static Asn1Tag OidTag;
	}
}
