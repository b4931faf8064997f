/*
 * Makes Asn1GeneralizedTime its own ASN.1 type. Its decode and encode pass straight to the base,
 * so the BER form is the base's. The static constructor makes sure the base is initialized, then
 * sets the same OcspKeyData key bytes that AcceptableResponses uses.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.ocsp
{
	[Serializable]
	public class ArchiveCutoff : Asn1GeneralizedTime
	{
		private const long serialVersionUID = 55L;

		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}

		public ArchiveCutoff()
			: base(true)
		{
		}

		/// <summary>
		/// The time string is handed to the base unchanged, and no check is done here.
		/// </summary>
		public ArchiveCutoff(string value)
			: base(value)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			int num = (@explicit ? 1 : 0);
			base.decode(buffer, num != 0, implicitLength);
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = (@explicit ? 1 : 0);
			int result = base.encode(buffer, num != 0);
			return result;
		}

		static ArchiveCutoff()
		{
			// The base is initialized first, then setKey is called.
			Asn1GeneralizedTime.EnsureInitialized();
			Asn1Type.setKey(OcspKeyData.KeyBytes);
		}

		[HideFromJava]
		protected ArchiveCutoff(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
