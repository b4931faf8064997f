using IKVM.Attributes;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util
{
	/// <summary>Encodes and decodes the ASN.1 values that XAdES carries in EncapsulatedPKIData elements.</summary>
	public class AsnUtil : java.lang.Object
	{
		/// <summary>The encoding of an ASN.1 value; BER and CER values are written in DER, which both accept.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static byte[] encode(Asn1Type aObject, PKIEncodingType aEncoding)
		{
			PKIEncodingType encoding = aEncoding ?? PKIEncodingType.DER;
			if (encoding != PKIEncodingType.DER && encoding != PKIEncodingType.BER && encoding != PKIEncodingType.CER)
			{
				throw new XMLSignatureException("unsupported.pki.encoding", encoding.getURI());
			}
			try
			{
				Asn1DerEncodeBuffer buffer = new Asn1DerEncodeBuffer();
				aObject.encode(buffer, true);
				return buffer.getMsgCopy();
			}
			catch (System.Exception ex)
			{
				throw new XMLSignatureException(ex, "asn.encode", encoding.getURI());
			}
		}

		/// <summary>Fills an ASN.1 value from its DER, BER or CER encoding.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static void decode(Asn1Type aObject, byte[] aBytes, PKIEncodingType aEncoding)
		{
			PKIEncodingType encoding = aEncoding ?? PKIEncodingType.DER;
			if (encoding != PKIEncodingType.DER && encoding != PKIEncodingType.BER && encoding != PKIEncodingType.CER)
			{
				throw new XMLSignatureException("unsupported.pki.encoding", encoding.getURI());
			}
			try
			{
				aObject.decode(new Asn1BerDecodeBuffer(aBytes), true, 0);
			}
			catch (System.Exception ex)
			{
				throw new XMLSignatureException(ex, "asn.decode", encoding.getURI());
			}
		}
	}
}
