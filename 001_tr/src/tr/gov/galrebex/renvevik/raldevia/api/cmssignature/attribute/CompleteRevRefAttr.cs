using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// The unsigned completeRevocationReferences attribute (ES-C): one CrlOcspRef naming, by hash,
	/// the CRLs and OCSP responses of the validation data list CompleteCertRefAttr reads its
	/// certificates from (and with its digest algorithm).
	/// </summary>
	public class CompleteRevRefAttr : AttributeValue
	{
		public override void setValue()
		{
			java.util.List values = mAttParams.get(CompleteCertRefAttr.strings[2]) as java.util.List;
			if (values == null)
			{
				throw new NullParameterException(CompleteCertRefAttr.strings[2]);
			}
			DigestAlg digestAlg = mAttParams.get(CompleteCertRefAttr.strings[1]) as DigestAlg ?? DigestAlg.phw;
			java.util.List crls = AttributeUtil.getCRLs(values);
			java.util.List ocsps = AttributeUtil.getOCSPResponses(values);
			CRLListID crlIds = null;
			if (!crls.isEmpty())
			{
				CrlValidatedID[] ids = new CrlValidatedID[crls.size()];
				for (int i = 0; i < ids.Length; i++)
				{
					ECRL crl = (ECRL)crls.get(i);
					ids[i] = new CrlValidatedID(otherHash(crl.getEncoded(), digestAlg));
				}
				crlIds = new CRLListID(new _SeqOfCrlValidatedID(ids));
			}
			OcspListID ocspIds = null;
			if (!ocsps.isEmpty())
			{
				OcspResponsesID[] ids = new OcspResponsesID[ocsps.size()];
				for (int i = 0; i < ids.Length; i++)
				{
					EBasicOCSPResponse basic = ((EOCSPResponse)ocsps.get(i)).getBasicOCSPResponse();
					tr.gov.galrebex.renvevik.raldevia.asn.ocsp.ResponseData data = ((tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse)basic.getObject()).tbsResponseData;
					ids[i] = new OcspResponsesID(new OcspIdentifier(data.responderID, data.producedAt), otherHash(basic.getEncoded(), digestAlg));
				}
				ocspIds = new OcspListID(new _SeqOfOcspResponsesID(ids));
			}
			_setValue(new CompleteRevocationRefs(new CrlOcspRef[] { new CrlOcspRef(crlIds, ocspIds, null) }));
		}

		private static OtherHash otherHash(byte[] aEncoded, DigestAlg aAlg)
		{
			byte[] hash = AttributeUtil.createOtherHashValue(aEncoded, aAlg);
			if (aAlg == DigestAlg.SHA1)
			{
				return new OtherHash(OtherHash._SHA1HASH, new Asn1OctetString(hash));
			}
			return new OtherHash(OtherHash._OTHERHASH, new OtherHashAlgAndValue(new tr.gov.galrebex.renvevik.raldevia.asn.x509.AlgorithmIdentifier(aAlg.getOID()), hash));
		}

		public override bool isSigned()
		{
			return false;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return AttributeOIDs.nop;
		}
	}
}
