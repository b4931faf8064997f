/*
 * A Teletex (T61) string type that allows only values between 1 and 256 in length and throws a
 * constraint-violation exception otherwise. Decoding checks the length after the base type has
 * read the value, and encoding checks it before anything is written.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class TeletexCommonName : Asn1T61String
	{
		private const long serialVersionUID = 55L;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static string elementName;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ResetState()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexCommonName()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TeletexCommonName(string value_) : base(value_)
		{
		}

		/// <summary>
		/// The base string type's statics are initialized first, then this type's field and
		/// encoding key are set.
		/// </summary>
		static TeletexCommonName()
		{
			Asn1T61String.InitializeStatics();
			elementName = string.Intern("");
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
			// The length is only known once the base decoder has read the value. For example,
			// lengths 0 and 257 throw, while 1 and 256 pass.
			if (getLength() < 1 || getLength() > 256)
			{
				throw new Asn1ConsVioException(elementName, getLength());
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The check comes before base.encode, so an out-of-range value writes nothing to the
			// buffer.
			if (getLength() < 1 || getLength() > 256)
			{
				throw new Asn1ConsVioException(elementName, getLength());
			}
			int result = base.encode(buffer, @explicit);
			return result;
		}

		/// <summary>
		/// The serialization data is passed unchanged to the base type.
		/// </summary>
		[HideFromJava]
		protected TeletexCommonName(SerializationInfo f, StreamingContext g)
			: base(f, g)
		{
		}
	}
}
