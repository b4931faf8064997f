/*
 * Reads and writes an octet string under its own tag (64, 0, 76) in place of the plain
 * octet-string tag. The static constructor builds that tag into DefaultTag2, which TAG returns.
 * Constructors pass bytes, a byte range or a string straight to the base. decode and encode handle
 * the tag themselves and call the base with explicit set to false, so the base handles only the
 * content.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using global::IKVM.Attributes;
using global::System.Runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cvc
{
	[Serializable]
	public class Characteristics : Asn1OctetString
	{
		private const long serialVersionUID = 55L;

		internal static Asn1Tag DefaultTag2;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeStatics()
		{
		}

		static Characteristics()
		{
			Asn1OctetString.Placeholder();
			DefaultTag2 = new Asn1Tag(64, 0, 76);
			Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.cvc.EncodedKeyData.KeyBlob);
		}

		[HideFromJava]
		protected Characteristics(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Characteristics()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Characteristics(byte[] data)
			: base(data)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Characteristics(byte[] data, int offset, int nbytes)
			: base(data, offset, nbytes)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1ValueParseException" })]
		public Characteristics(string value)
			: base(value)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// matchTag consumes this tag and returns the content length, which then bounds what
			// the base decoder reads.
			int length = Asn1Type.matchTag(buffer, 64, 0, 76);
			base.decode(buffer, false, length);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = base.encode(buffer, false);
			// The content is encoded first because its length num is needed for the header, and
			// the result counts both parts, so 5 content bytes plus a 3-byte header return 8.
			return num + buffer.encodeTagAndLength(64, 0, 76, num);
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static Asn1Tag TAG
		{
			[HideFromJava]
			get
			{
				return DefaultTag2;
			}
		}
	}
}
