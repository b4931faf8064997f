/*
 * Defines a PDSParameter subtype that adds no fields of its own. Every constructor passes its
 * arguments straight to the base class, and so do BER decode and encode, so its content and wire
 * form are exactly those of PDSParameter. Before any instance is used, the static constructor runs
 * PDSParameter.ResetStatics and then sets the Asn1Type key to EncodingKeys.meq.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class UniquePostalName : PDSParameter
	{
		private const long serialVersionUID = 55L;

		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EmptyStaticHook()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UniquePostalName()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UniquePostalName(Asn1PrintableString printable_string_, Asn1T61String teletex_string_)
			: base(printable_string_, teletex_string_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public UniquePostalName(string printable_string_, string teletex_string_)
			: base(printable_string_, teletex_string_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag is turned into an int and back, so the base call gets the same boolean and
			// length it was given.
			int num = @explicit ? 1 : 0;
			base.decode(buffer, num != 0, implicitLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			int num2 = base.encode(buffer, num != 0);
			return num2;
		}

		static UniquePostalName()
		{
			PDSParameter.ResetStatics();
			Asn1Type.setKey(EncodingKeys.meq);
		}

		[HideFromJava]
		protected UniquePostalName(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
