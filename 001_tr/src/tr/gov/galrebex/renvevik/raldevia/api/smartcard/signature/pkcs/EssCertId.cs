using sun.security.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.smartcard.signature.pkcs
{
	/// <summary>
	/// ESSCertID (RFC 2634): SEQUENCE { certHash OCTET STRING (SHA-1 of the certificate),
	/// issuerSerial IssuerSerial OPTIONAL }.
	/// </summary>
	public class EssCertId : java.lang.Object
	{
		private readonly byte[] certHash;
		private readonly DerValue issuerSerial;

		public EssCertId(DerValue aValue)
		{
			if (aValue.tag != DerValue.tag_Sequence)
				throw new java.io.IOException("ESSCertID is not a SEQUENCE");
			DerInputStream content = new DerInputStream(aValue.getDataBytes());
			certHash = content.getOctetString();
			if (content.available() > 0)
				issuerSerial = content.getDerValue();
		}

		public override string toString()
		{
			return "[ESSCertID certHash: " + System.BitConverter.ToString(certHash).Replace("-", "") + (issuerSerial != null ? " with issuerSerial" : "") + "]";
		}
	}

	/// <summary>
	/// ESSCertIDv2 (RFC 5035): SEQUENCE { hashAlgorithm AlgorithmIdentifier DEFAULT SHA-256,
	/// certHash OCTET STRING, issuerSerial IssuerSerial OPTIONAL }.
	/// </summary>
	public class EssCertIdV2 : java.lang.Object
	{
		private readonly DerValue hashAlgorithm;
		private readonly byte[] certHash;
		private readonly DerValue issuerSerial;

		public EssCertIdV2(DerValue aValue)
		{
			if (aValue.tag != DerValue.tag_Sequence)
				throw new java.io.IOException("ESSCertIDv2 is not a SEQUENCE");
			DerInputStream content = new DerInputStream(aValue.getDataBytes());
			DerValue first = content.getDerValue();
			if (first.tag == DerValue.tag_Sequence)
			{
				hashAlgorithm = first;
				certHash = content.getOctetString();
			}
			else
			{
				certHash = first.getOctetString();
			}
			if (content.available() > 0)
				issuerSerial = content.getDerValue();
		}

		public override string toString()
		{
			return "[ESSCertIDv2 certHash: " + System.BitConverter.ToString(certHash).Replace("-", "") + (hashAlgorithm == null ? " (SHA-256)" : "") + (issuerSerial != null ? " with issuerSerial" : "") + "]";
		}
	}
}
