/*
 * Builds a CMS IssuerAndSerialNumber for a certificate by taking the issuer name and serial number
 * from its to-be-signed part.
 */
using tr.gov.galrebex.renvevik.raldevia.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.asn.x509;

namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	public class UtilCMS
	{
		public static IssuerAndSerialNumber issuerAndSerialNumberOlustur(Certificate aSertifika)
		{
			IssuerAndSerialNumber ret = new IssuerAndSerialNumber();
			ret.issuer = aSertifika.tbsCertificate.issuer;
			ret.serialNumber = aSertifika.tbsCertificate.serialNumber;
			return ret;
		}
	}

}
