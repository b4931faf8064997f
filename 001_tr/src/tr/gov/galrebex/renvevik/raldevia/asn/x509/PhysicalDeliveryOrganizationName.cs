/*
 * Models the physical-delivery organization name as a PDSParameter whose value is a printable
 * string or a teletex string. Both constructors with arguments and both codec methods pass
 * everything through to the base class. A static constructor runs once before first use of the
 * type, resetting PDSParameter statics and then registering EncodingKeys.meq through
 * Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PhysicalDeliveryOrganizationName : PDSParameter
	{
		private const long serialVersionUID = 55L;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeOrganizationNameType()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryOrganizationName()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryOrganizationName(com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : base(printable_string_, teletex_string_)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryOrganizationName(string printable_string_, string teletex_string_) : base(printable_string_, teletex_string_)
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
			// The int round trip is the same as passing @explicit directly, and base.encode's
			// return value is passed back untouched.
			int explicitFlag = @explicit ? 1 : 0;
			return base.encode(buffer, explicitFlag != 0);
		}
		static PhysicalDeliveryOrganizationName()
		{
			PDSParameter.ResetStatics();
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}
		[IKVM.Attributes.HideFromJava]
		protected PhysicalDeliveryOrganizationName(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
