/*
 * Represents an ASN.1 NULL value with no fields of its own; decode and encode hand off to
 * Asn1Null, and encode returns the base encoder's byte count.
 */
using System;
using com.garlabex.asn1j.runtime;

namespace tr.gov.galrebex.renvevik.raldevia.asn.algorithms
{
	[Serializable]
	public class SHA1Parameters : Asn1Null
	{
		private const long serialVersionUID = 55L;

		static SHA1Parameters()
		{
			// Runs Asn1Null's static setup before passing AlgorithmKeys.a to Asn1Type.setKey.
			Asn1Null.InitializeStatics();
			Asn1Type.setKey(AlgorithmKeys.a);
		}

		public static void InitializeStatics10()
		{
		}

		public SHA1Parameters()
		{
		}

		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			base.decode(buffer, @explicit, implicitLength);
		}

		public override int encode(Asn1BerEncodeBuffer buffer, bool @explicit)
		{
			int retLength = base.encode(buffer, @explicit);
			return retLength;
		}
	}
}
