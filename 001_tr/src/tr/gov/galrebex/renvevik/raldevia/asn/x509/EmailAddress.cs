/*
 * Holds an IA5 string whose length must be from 1 to 128 and checks that bound on both BER paths.
 * Decode reads the value through the base class and then rejects an out-of-range length. Encode
 * rejects it before the base class writes anything. The static constructor sets up the base type's
 * statics and the element name that the constraint exception reports.
 */
using System;
using System.Runtime.Serialization;
using global::com.garlabex.asn1j.runtime;
using global::tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class EmailAddress : Asn1IA5String
	{
		private const long serialVersionUID = (long)55L;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static string ElementName;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void ResetState()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmailAddress()
					: base()
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EmailAddress(string value_)
					: base(value_)
		{
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { 
						"com.garlabex.asn1j.runtime.Asn1Exception", 
						"java.io.IOException"
					})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The length is only known once the base class has read the content, so the check must
			// come after it. An out-of-range value has already been taken from the buffer when the
			// exception is thrown.
			base.decode(buffer, @explicit, implicitLength);
			if (getLength() < (long)1L || getLength() > (long)128L)
			{
				// The exception carries the length that broke the bound.
				throw new Asn1ConsVioException(ElementName, getLength());
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
						"com.garlabex.asn1j.runtime.Asn1Exception"
					})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// This check comes first, so a length of 0 or 129, for example, fails before the
			// buffer is touched.
			if (getLength() < (long)1L || getLength() > (long)128L)
			{
				throw new Asn1ConsVioException(ElementName, getLength());
			}
			return base.encode(buffer, @explicit);
		}

		static EmailAddress()
		{
			// The base type's static setup runs before this type's own fields and key are set.
			global::com.garlabex.asn1j.runtime.Asn1IA5String.InitStatics();
			ElementName = "";
			// This passes the key from EncodingKeys to Asn1Type.setKey once, when the type is
			// first initialized.
			Asn1Type.setKey(global::tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

		[global::IKVM.Attributes.HideFromJava]
		protected EmailAddress(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}
	}
}
