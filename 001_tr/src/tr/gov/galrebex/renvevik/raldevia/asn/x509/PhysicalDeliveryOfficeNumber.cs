/*
 * Models the physical-delivery office number as a PDSParameter holding a printable string or a
 * teletex string, and hands all BER encoding and decoding unchanged to the base class. The static
 * constructor runs once, before the first instance is built or a static method is called, and
 * calls PDSParameter.ResetStatics and then Asn1Type.setKey with EncodingKeys.meq, in that order.
 */
using System;
using System.Runtime.CompilerServices;
namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[Serializable]
	public class PhysicalDeliveryOfficeNumber : PDSParameter
	{
		private const long serialVersionUID = 55L;
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeOfficeNumberType()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryOfficeNumber()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryOfficeNumber(com.garlabex.asn1j.runtime.Asn1PrintableString printable_string_, com.garlabex.asn1j.runtime.Asn1T61String teletex_string_) : base(printable_string_, teletex_string_)
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PhysicalDeliveryOfficeNumber(string printable_string_, string teletex_string_) : base(printable_string_, teletex_string_)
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
			// Converting to an int and back leaves the flag unchanged, so base.decode gets the
			// caller's value.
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
		static PhysicalDeliveryOfficeNumber()
		{
			PDSParameter.ResetStatics();
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys.meq);
		}
		[IKVM.Attributes.HideFromJava]
		protected PhysicalDeliveryOfficeNumber(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
