/*
 * Serializable ASN.1 type that behaves as a GeneralNames list under another name. Its
 * constructors, encode and decode pass their arguments straight to the GeneralNames base, and its
 * static constructor sets a key on the shared ASN.1 runtime before the class is first used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.x509
{
	[global::System.Serializable]
	public class CertificateIssuer : GeneralNames
	{
		private const long serialVersionUID = 55L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Placeholder()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateIssuer()
			: base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateIssuer(int numRecords)
			: base(numRecords)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CertificateIssuer(GeneralName[] elements_)
			: base(elements_)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(com.garlabex.asn1j.runtime.Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag becomes an int and back again, so base.decode gets the same explicit value
			// and an unchanged implicitLength.
			int num = @explicit ? 1 : 0;
			base.decode(buffer, num != 0, implicitLength);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception" })]
		public override int encode(com.garlabex.asn1j.runtime.Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int num = @explicit ? 1 : 0;
			// The length returned is whatever the base encoding reports.
			int result = base.encode(buffer, num != 0);
			return result;
		}

		static CertificateIssuer()
		{
			// Runs once, before first use, and calls the static Asn1Type.setKey, which changes
			// runtime state shared beyond this class.
			GeneralNames.DoNothing();
			com.garlabex.asn1j.runtime.Asn1Type.setKey(EncodingKeys2.KeyHolder);
		}

		/// <summary>
		/// Serialization rebuilds instances through this constructor, and the base does all the
		/// work.
		/// </summary>
		[HideFromJava]
		protected CertificateIssuer(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
