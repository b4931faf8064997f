/*
 * Gives the PDSParameter content a type of its own without changing how it is stored or encoded.
 * The constructors that take values hand a printable string and a teletex string to the base,
 * either as library string objects or as plain strings. decode and encode pass every argument
 * straight through to PDSParameter and return its result. No fields are added, so the static
 * initializer is the only work the type does itself.
 */
using System;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class ExtensionORAddressComponents : PDSParameter
	{
		private const long serialVersionUID = 55L;

		/// <summary>
		/// Runs once, before the type is first used. It calls PDSParameter.ResetStatics first and
		/// then installs EncodingKeys.meq through Asn1Type.setKey, in that order.
		/// </summary>
		static ExtensionORAddressComponents()
		{
			PDSParameter.ResetStatics();
			global::com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void ResetORAddressState()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionORAddressComponents()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionORAddressComponents(global::com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, global::com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : base(printable_string_, teletex_string_)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ExtensionORAddressComponents(string printable_string_, string teletex_string_) : base(printable_string_, teletex_string_)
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
			base.decode(buffer, @explicit, implicitLength);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(global::com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// The value from the base encoder is returned unchanged, so callers that add up encode
			// results get the same figure as for a plain PDSParameter.
			int result = base.encode(buffer, @explicit);
			return result;
		}

		[IKVM.Attributes.HideFromJava]
		protected ExtensionORAddressComponents(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
