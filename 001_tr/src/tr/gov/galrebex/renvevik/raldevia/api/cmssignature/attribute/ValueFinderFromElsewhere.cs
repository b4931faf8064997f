using tr.gov.galrebex.renvevik.raldevia.api.asn.cms;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// Finds the values an ES-C signature only references (certificates, CRLs, OCSP responses named
	/// by hash) among the validation data a ValidationInfoResolver was handed.
	/// </summary>
	public class ValueFinderFromElsewhere : java.lang.Object
	{
		private readonly tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver mResolver;

		private readonly java.util.ArrayList mCertificates = new java.util.ArrayList();

		private readonly java.util.ArrayList mCRLs = new java.util.ArrayList();

		private readonly java.util.ArrayList mOCSPs = new java.util.ArrayList();

		public ValueFinderFromElsewhere(tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver aResolver)
		{
			mResolver = aResolver ?? new tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver();
		}

		private static bool matches(byte[] aEncoded, int[] aAlgOid, byte[] aHash)
		{
			DigestAlg alg = DigestAlg.fromOID(aAlgOid);
			return alg != null && java.util.Arrays.equals(AttributeUtil.createOtherHashValue(aEncoded, alg), aHash);
		}

		/// <summary>The certificates the references name; a reference with no match stops the search.</summary>
		public virtual ECertificateValues findCertValues(ECompleteCertificateReferences aReferences)
		{
			foreach (EOtherCertID id in aReferences.getCertIDs())
			{
				ECertificate found = null;
				java.util.Iterator it = mResolver.getInitialCertificates().iterator();
				while (it.hasNext() && found == null)
				{
					ECertificate certificate = (ECertificate)it.next();
					if (matches(certificate.getEncoded(), id.getDigestAlg(), id.getDigestValue()))
						found = certificate;
				}
				if (found == null)
				{
					throw new CMSSignatureException(id.toString());
				}
				mCertificates.add(found);
			}
			return new ECertificateValues(AttributeUtil.createCertificateValues(mCertificates));
		}

		/// <summary>The CRLs and OCSP responses the references name; a reference with no match stops the search.</summary>
		public virtual ERevocationValues findRevocationValues(ECompleteRevocationReferences aReferences)
		{
			foreach (ECrlOcspRef reference in aReferences.getCrlOcspRefs())
			{
				foreach (ECrlValidatedID id in reference.getCRLIds() ?? new ECrlValidatedID[0])
				{
					ECRL found = null;
					java.util.Iterator it = mResolver.getInitialCRLs().iterator();
					while (it.hasNext() && found == null)
					{
						ECRL crl = (ECRL)it.next();
						if (matches(crl.getEncoded(), id.getDigestAlg(), id.getDigestValue()))
							found = crl;
					}
					if (found == null)
					{
						throw new CMSSignatureException(id.toString());
					}
					mCRLs.add(found);
				}
				foreach (EOcspResponsesID id in reference.getOcspResponseIds() ?? new EOcspResponsesID[0])
				{
					EBasicOCSPResponse found = null;
					java.util.Iterator it = mResolver.getInitialOCSPResponses().iterator();
					while (it.hasNext() && found == null)
					{
						object response = it.next();
						EBasicOCSPResponse basic = response is EOCSPResponse ? ((EOCSPResponse)response).getBasicOCSPResponse() : response as EBasicOCSPResponse;
						if (basic != null && matches(basic.getEncoded(), id.getDigestAlg(), id.getDigestValue()))
							found = basic;
					}
					if (found == null)
					{
						throw new CMSSignatureException(id.toString());
					}
					mOCSPs.add(found);
				}
			}
			tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[] crls = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[mCRLs.size()];
			for (int i = 0; i < crls.Length; i++)
				crls[i] = (tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList)((ECRL)mCRLs.get(i)).getObject();
			tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[] ocsps = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[mOCSPs.size()];
			for (int i = 0; i < ocsps.Length; i++)
				ocsps[i] = (tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse)((EBasicOCSPResponse)mOCSPs.get(i)).getObject();
			return new ERevocationValues(new tr.gov.galrebex.renvevik.raldevia.asn.cms.RevocationValues(
				crls.Length == 0 ? null : new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfCertificateList(crls),
				ocsps.Length == 0 ? null : new tr.gov.galrebex.renvevik.raldevia.asn.cms._SeqOfBasicOCSPResponse(ocsps), null));
		}

		/// <summary>The certificates found so far.</summary>
		public virtual java.util.List getCertificates()
		{
			return mCertificates;
		}

		/// <summary>The CRLs found so far.</summary>
		public virtual java.util.List getCRLs()
		{
			return mCRLs;
		}

		/// <summary>The OCSP responses (EBasicOCSPResponse) found so far.</summary>
		public virtual java.util.List getOCSPs()
		{
			return mOCSPs;
		}
	}
}
