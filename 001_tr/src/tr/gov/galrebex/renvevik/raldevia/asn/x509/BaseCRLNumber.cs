/*
 * Represents an ASN.1 big integer value as its own serializable type without adding any state. The
 * constructors and the BER decode and encode overrides all pass their work straight to
 * Asn1BigInteger. The static constructor calls Reserved and then sets the Asn1Type key before any
 * instance is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	
	[Serializable]
	public class BaseCRLNumber:com.garlabex.asn1j.runtime.Asn1BigInteger
	{
		
		private const long serialVersionUID = 55L;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseCRLNumber()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseCRLNumber(java.math.BigInteger value_) : base(value_)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseCRLNumber(System.String value_) : base(value_)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BaseCRLNumber(System.String value_, int radix) : base(value_, radix)
		{
		}
		
		[SpecialName]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void  InitializeStatics()
		{
			return ;
		}
		
		/// <summary>
		/// Runtime serialization is handed entirely to the base, because this class declares no
		/// instance fields of its own.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected BaseCRLNumber(SerializationInfo i, StreamingContext j) : base(i, j)
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{ "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void  decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool explicit_Renamed, int implicitLength)
		{
			// The flag becomes an int and is turned back into a bool, so the base always receives
			// the caller's explicit setting unchanged.
			int hasTag = explicit_Renamed?1:0;
			base.decode(buffer, hasTag != 0, implicitLength);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new System.String[]{ "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool explicit_Renamed)
		{
			int hasTag = explicit_Renamed?1:0;
			// The length the base encoder reports is returned as is.
			int encodeLength = base.encode(buffer, hasTag != 0);
			return encodeLength;
		}
		static BaseCRLNumber()
		{
			com.garlabex.asn1j.runtime.Asn1BigInteger.Reserved();
			// This runs once per type, after Reserved, and uses EncodingKeys2.KeyHolder.
			com.garlabex.asn1j.runtime.Asn1Type.setKey(tr.gov.galrebex.renvevik.raldevia.asn.x509.EncodingKeys2.KeyHolder);
		}
	}
}
