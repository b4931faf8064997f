/*
 * Wraps the PDSParameter content under a separate type while keeping its encoding and values
 * exactly as they are in the base. The value-taking constructors forward a printable string and a
 * teletex string, as library objects or as plain strings, to PDSParameter. decode and encode hand
 * all their arguments to the base and return what it returns. The type declares no fields, so
 * everything it holds lives in PDSParameter, and its own work is limited to static setup.
 */
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class ExtensionPhysicalDeliveryAddressComponents : PDSParameter
	{
		private const long serialVersionUID = 55L;

		static ExtensionPhysicalDeliveryAddressComponents()
		{
			// Static setup happens once per type load: PDSParameter.ResetStatics runs first, then
			// Asn1Type.setKey receives EncodingKeys.meq. The OR-address type makes the same pair
			// of calls.
			PDSParameter.ResetStatics();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ResetPhysicalDeliveryState()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionPhysicalDeliveryAddressComponents()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionPhysicalDeliveryAddressComponents(global::com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, global::com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : base(printable_string_, teletex_string_)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionPhysicalDeliveryAddressComponents(string printable_string_, string teletex_string_) : base(printable_string_, teletex_string_)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(global::com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// Decoding is left wholly to PDSParameter. The Asn1Exception and IOException it
			// declares reach the caller unchanged, because nothing here catches them.
			base.decode(buffer, @explicit, implicitLength);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The base result is passed back as is, so this type encodes to the same size as a
			// PDSParameter holding the same strings.
			int result = base.encode(buffer, @explicit);
			return result;
		}

		[IKVM.Attributes.HideFromJava]
		protected ExtensionPhysicalDeliveryAddressComponents(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
