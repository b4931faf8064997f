/*
 * Represents the ASN.1 NULL type, which carries no value, across the BER, PER, XER, XML and JSON
 * codecs. Every encoding method writes only framing: a tag and zero length for BER, nothing for
 * PER, an empty element for XML and XER, and the literal null for JSON. Decoding likewise reads no
 * contents: BER can check the tag, and BER and PER set type code 5 on the buffer. One shared tag
 * and one shared instance are created in the static constructor and exposed as TAG and NULL_VALUE.
 * Since there is no value to compare, any two Asn1Null objects are equal.
 */
using System;

namespace com.garlabex.asn1j.runtime
{
	[global::System.Serializable]
	public class Asn1Null : Asn1Type
	{
		/// <summary>
		/// The shared tag used by every BER tag check and tag write in this class, and returned by
		/// TAG.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1Tag NullTag;
		/// <summary>
		/// A single shared instance, handed out as NULL_VALUE, because every NULL is the same
		/// value.
		/// </summary>
		internal static global::com.garlabex.asn1j.runtime.Asn1Null NullInstance;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void InitializeStatics()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(32)]
		public Asn1Null()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 140, 130, 239, 60, 233, 85 })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer abdb, bool b, int i)
		{
			// When b is true, the caller expects this method to read and check the NULL tag. When
			// b is false, the tag has already been handled, for example under an implicit tag.
			int @aa = b ? 1 : 0;
			if (@aa != 0)
			{
				// Reads the next tag and compares it with NullTag. Any contents are left unread,
				// because NULL has none.
				com.garlabex.asn1j.runtime.Asn1Type.matchTag(abdb, NullTag);
			}
			// 5 is the ASN.1 universal tag number for NULL, recorded on the buffer as the type
			// code of what was just decoded.
			abdb.setTypeCode(5);
		}

		public override string toString()
		{
			return "NULL";
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 137, 130, 226, 59, 227, 61, 143 })]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer abeb, bool b)
		{
			int aa = b ? 1 : 0;
			// ac starts at 0 because NULL has no contents. That zero is also the length passed
			// when the tag and length are written.
			int ac = 0;
			if (aa != 0)
			{
				// The return value is the number of bytes written for tag and length. With b
				// false, nothing is written and 0 is returned.
				ac += abeb.encodeTagAndLength(NullTag, ac);
			}
			return ac;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 134, 130, 35, 235, 56, 233, 50 })]
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1BerOutputStream abos, bool b)
		{
			int aa = b ? 1 : 0;
			if (aa != 0)
			{
				abos.encodeTag(NullTag);
			}
			// The zero length is written whether or not the tag was written. This differs from the
			// buffer form above, which writes nothing when b is false.
			abos.encodeLength(0);
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Tag TAG
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return NullTag;
			}
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 172, 237, 42 })]
		static Asn1Null()
		{
			// Built from the values 0, 0 and 5. The 5 matches the ASN.1 universal tag number for
			// NULL.
			NullTag = new global::com.garlabex.asn1j.runtime.Asn1Tag((short)0, (short)0, 5);
			// Runs after NullTag is assigned, so the shared instance exists by the time NULL_VALUE
			// is read.
			NullInstance = new global::com.garlabex.asn1j.runtime.Asn1Null();
		}

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		public static global::com.garlabex.asn1j.runtime.Asn1Null NULL_VALUE
		{
			[global::IKVM.Attributes.HideFromJava]
			get
			{
				return NullInstance;
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		protected Asn1Null(global::System.Runtime.Serialization.SerializationInfo aa, global::System.Runtime.Serialization.StreamingContext ac) : base(aa, ac)
		{
		}

		/// <summary>
		/// NULL has no value to store, so the element content is not examined.
		/// </summary>
		[global::IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception")]
		public virtual void decodeXER(string x, string y)
		{
		}

		/// <summary>
		/// As with decodeXER, NULL has no value to read, so nothing is parsed or stored here.
		/// </summary>
		[global::IKVM.Attributes.Throws("com.garlabex.asn1j.runtime.Asn1Exception")]
		public override void decodeXML(string x, string y)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 162, 232, 59 })]
		public virtual void decode(global::com.garlabex.asn1j.runtime.Asn1JsonDecodeBuffer ajdb)
		{
			ajdb.readNull();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 160, 105 })]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1PerDecodeBuffer apdb)
		{
			// PER encodes NULL as zero bits, so nothing is read from the buffer. Only the type
			// code, 5, is recorded.
			apdb.setTypeCode(5);
		}

		/// <summary>
		/// Empty on purpose: a NULL adds no bits to a PER encoding.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1PerOutputStream apos)
		{
		}

		[global::IKVM.Attributes.Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1PerEncodeBuffer apeb)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 165, 234, 54, 230, 60, 233, 86 })]
		public override void encode(global::com.garlabex.asn1j.runtime.Asn1XerEncoder axe, string str)
		{
			// A null element name falls back to NULL, so an unnamed value is written as an empty
			// element named NULL.
			if (str == null)
			{
				str = "NULL";
			}
			// Indents first so the empty element lines up with its siblings. The element has no
			// content, because NULL carries no value.
			axe.indent();
			axe.encodeEmptyElement(str);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "com.garlabex.asn1j.runtime.Asn1Exception" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 143, 170, 230, 88, 234, 57 })]
		public virtual void encode(global::com.garlabex.asn1j.runtime.Asn1XmlEncoder axe, string str1, string str2)
		{
			// As in the XER form, a null name falls back to NULL. str2 is passed on unchanged with
			// the name.
			if (str1 == null)
			{
				str1 = "NULL";
			}
			axe.indent();
			axe.encodeEmptyElement(str1, str2);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws("java.io.IOException")]
		[global::IKVM.Attributes.LineNumberTable(new byte[]{ 159, 171, 237, 59 })]
		public virtual void encode(global::com.garlabex.asn1j.runtime.Asn1JsonOutputStream ajos)
		{
			// JSON has its own null literal, which maps directly to ASN.1 NULL. The
			// decode(Asn1JsonDecodeBuffer) method reads it back with readNull.
			ajos.write("null");
		}

		[global::IKVM.Attributes.LineNumberTable((ushort)2)]
		public override bool equals(object obj)
		{
			// Equality depends only on the type: any two Asn1Null objects are equal, and a null
			// obj or any other type gives false.
			return obj is com.garlabex.asn1j.runtime.Asn1Null;
		}
	}
}
