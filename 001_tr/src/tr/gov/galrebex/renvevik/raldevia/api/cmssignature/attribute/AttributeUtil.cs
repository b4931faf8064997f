using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>Builders of the certificate identifiers, hashes and lists the CAdES attributes carry.</summary>
	public class AttributeUtil : java.lang.Object
	{
		/// <summary>The digest of aData with aAlg (the hash of an ESSCertID / OtherHash).</summary>
		public static byte[] createOtherHashValue(byte[] aData, DigestAlg aAlg)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digestStream(aAlg, new java.io.ByteArrayInputStream(aData), 8192);
		}

		/// <summary>IssuerSerial of a certificate: its issuer as a directory name and its serial number.</summary>
		public static tr.gov.galrebex.renvevik.raldevia.asn.cms.IssuerSerial createIssuerSerial(ECertificate aCertificate)
		{
			tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName name = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName();
			name.set_directoryName((tr.gov.galrebex.renvevik.raldevia.asn.x509.Name)aCertificate.getIssuer().getObject());
			tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames names = new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralNames(new tr.gov.galrebex.renvevik.raldevia.asn.x509.GeneralName[] { name });
			return new tr.gov.galrebex.renvevik.raldevia.asn.cms.IssuerSerial(names, new Asn1BigInteger(aCertificate.getSerialNumber()));
		}

		/// <summary>CertificateValues holding the certificates (ECertificate) of a list of validation data.</summary>
		public static tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateValues createCertificateValues(java.util.List aCertificates)
		{
			aCertificates = getCertificates(aCertificates);
			tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[] certs = new tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate[aCertificates.size()];
			for (int i = 0; i < certs.Length; i++)
				certs[i] = (tr.gov.galrebex.renvevik.raldevia.asn.x509.Certificate)((ECertificate)aCertificates.get(i)).getObject();
			return new tr.gov.galrebex.renvevik.raldevia.asn.cms.CertificateValues(certs);
		}

		/// <summary>CompleteCertificateRefs: one OtherCertID (hash with aAlg, issuer and serial) per certificate (ECertificate) of a list of validation data.</summary>
		public static tr.gov.galrebex.renvevik.raldevia.asn.cms.CompleteCertificateRefs createCertificateReferences(java.util.List aCertificates, DigestAlg aAlg)
		{
			aCertificates = getCertificates(aCertificates);
			tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherCertID[] ids = new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherCertID[aCertificates.size()];
			for (int i = 0; i < ids.Length; i++)
			{
				ECertificate cert = (ECertificate)aCertificates.get(i);
				byte[] hash = createOtherHashValue(cert.getEncoded(), aAlg);
				tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHash otherHash;
				if (aAlg == DigestAlg.SHA1)
					otherHash = new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHash(tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHash._SHA1HASH, new Asn1OctetString(hash));
				else
					otherHash = new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHash(tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHash._OTHERHASH,
						new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherHashAlgAndValue(new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier(aAlg.getOID()), hash));
				ids[i] = new tr.gov.galrebex.renvevik.raldevia.asn.cms.OtherCertID(otherHash, createIssuerSerial(cert));
			}
			return new tr.gov.galrebex.renvevik.raldevia.asn.cms.CompleteCertificateRefs(ids);
		}

		/// <summary>The certificates (ECertificate) of a list of validation data.</summary>
		public static java.util.List getCertificates(java.util.List aValues)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator it = aValues.iterator();
			while (it.hasNext())
			{
				object value = it.next();
				if (value is ECertificate)
					result.add(value);
			}
			return result;
		}

		/// <summary>The CRLs (ECRL) of a list of validation data.</summary>
		public static java.util.List getCRLs(java.util.List aValues)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator it = aValues.iterator();
			while (it.hasNext())
			{
				object value = it.next();
				if (value is ECRL)
					result.add(value);
			}
			return result;
		}

		/// <summary>The OCSP responses of a list of validation data, basic responses wrapped as EOCSPResponse.</summary>
		public static java.util.List getOCSPResponses(java.util.List aValues)
		{
			java.util.ArrayList result = new java.util.ArrayList();
			java.util.Iterator it = aValues.iterator();
			while (it.hasNext())
			{
				object value = it.next();
				if (value is tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EOCSPResponse)
					result.add(value);
				else if (value is tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse)
					result.add(CMSSignatureUtil.convertBasicOCSPRespToOCSPResp((tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp.EBasicOCSPResponse)value));
			}
			return result;
		}
	}
}
