/*
 * Names a CMPCertificate subtype whose encode and decode pass straight to the base class and do
 * not change its tagging or contents. Its static constructor first calls
 * CMPCertificate.InitializeStatics and then Asn1Type.setKey.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.cmp
{

	[Serializable]
	public class OOBCert : CMPCertificate
	{
		private const long serialVersionUID = 55L;

		static OOBCert()
		{
			// Sets up the base class's statics before setKey runs.
			CMPCertificate.InitializeStatics();
			Asn1Type.setKey(CmpKeyHolder.Key2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public OOBCert()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception",
			"java.io.IOException"
		})]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The arguments are passed on unchanged, so it reads exactly what CMPCertificate
			// reads.
			base.decode(buffer, @explicit, implicitLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"com.garlabex.asn1j.runtime.Asn1Exception"
		})]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			// Returns the base byte count unchanged.
			int length = base.encode(buffer, @explicit);
			return length;
		}

		[HideFromJava]
		protected OOBCert(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
