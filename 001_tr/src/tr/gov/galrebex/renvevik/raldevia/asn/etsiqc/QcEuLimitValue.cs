/*
 * Makes MonetaryValue its own ASN.1 type without changing its data or encoding. All constructors
 * and the BER decode and encode overrides pass straight to the base class, so the bytes read and
 * written are exactly the base's. The static constructor runs the base's static setup before it
 * registers the key bytes with Asn1Type.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.garlabex.asn1j.runtime;
using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.asn.etsiqc
{
	[Serializable]
	public class QcEuLimitValue : MonetaryValue
	{
		private const long serialVersionUID = 55L;

		[SpecialName]
		public static void EnsureClassInitialized()
		{
		}

		public QcEuLimitValue()
		{
		}

		public QcEuLimitValue(Iso4217CurrencyCode currency_, Asn1Integer amount_, Asn1Integer exponent_)
			: base(currency_, amount_, exponent_)
		{
		}

		/// <summary>
		/// This overload takes amount and exponent as plain longs instead of Asn1Integer objects
		/// and passes them unchanged to the matching base constructor.
		/// </summary>
		public QcEuLimitValue(Iso4217CurrencyCode currency_, long amount_, long exponent_)
			: base(currency_, amount_, exponent_)
		{
		}

		[Throws(new string[] { "com.garlabex.asn1j.runtime.Asn1Exception", "java.io.IOException" })]
		public override void decode(Asn1BerDecodeBuffer buffer, bool @explicit, int implicitLength)
		{
			// The flag is turned into 0 or 1 and back into a bool, so the base receives the same
			// explicit value it was given.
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

		static QcEuLimitValue()
		{
			// The base's statics are set up before setKey runs.
			MonetaryValue.InitStatics();
			Asn1Type.setKey(EncodedBytesHolder.EncodedBytes);
		}

		[HideFromJava]
		protected QcEuLimitValue(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
