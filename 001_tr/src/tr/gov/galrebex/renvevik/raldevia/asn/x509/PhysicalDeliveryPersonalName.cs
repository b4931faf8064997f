/*
 * Models the physical-delivery personal name as a PDSParameter carrying a printable or teletex
 * string value. It adds no instance state of its own: the constructors and the BER decode and
 * encode overrides forward to PDSParameter. The static constructor does one-time setup by calling
 * PDSParameter.ResetStatics and then Asn1Type.setKey with EncodingKeys.meq before any instance or
 * static method is used.
 */
using System;
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PhysicalDeliveryPersonalName : PDSParameter
	{
		private const long serialVersionUID = 55L;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializePersonalNameType()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryPersonalName()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryPersonalName(com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : base(printable_string_, teletex_string_)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryPersonalName(string printable_string_, string teletex_string_) : base(printable_string_, teletex_string_)
		{
		}
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// explicitFlag is just @explicit as 0 or 1, turned straight back into the same bool
			// for base.decode.
			int explicitFlag = @explicit ? 1 : 0;
			base.decode(buffer, explicitFlag != 0, implicitLength);
		}
		[IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int explicitFlag = @explicit ? 1 : 0;
			return base.encode(buffer, explicitFlag != 0);
		}
		static PhysicalDeliveryPersonalName()
		{
			PDSParameter.ResetStatics();
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}
		[IKVM.Attributes.HideFromJava]
		protected PhysicalDeliveryPersonalName(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
