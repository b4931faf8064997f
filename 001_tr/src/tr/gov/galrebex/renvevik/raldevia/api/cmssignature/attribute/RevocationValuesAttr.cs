using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.asn.cms;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature.attribute
{
	/// <summary>
	/// The unsigned revocationValues attribute (ES-XL): the CRLs and basic OCSP responses of the
	/// validation data list CertValuesAttr reads its certificates from, else those the signer's
	/// completeRevocationReferences name.
	/// </summary>
	public class RevocationValuesAttr : AttributeValue
	{
		public override void setValue()
		{
			java.util.List values = mAttParams.get(CertValuesAttr.Texts[0]) as java.util.List;
			if (values == null)
			{
				// As CertValuesAttr: the values the signer's completeRevocationReferences name, found with the resolver.
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo signerInfo = (tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ESignerInfo)mAttParams.get(CertValuesAttr.Texts[4]);
				tr.gov.galrebex.renvevik.raldevia.api.asn.cms.ECompleteRevocationReferences references = signerInfo.getCompleteRevocationReferences();
				if (references == null)
				{
					throw new CMSSignatureException(CertValuesAttr.Texts[3]);
				}
				ValueFinderFromElsewhere finder = new ValueFinderFromElsewhere((tr.gov.galrebex.renvevik.raldevia.api.signature.certval.ValidationInfoResolver)mAttParams.get(CertValuesAttr.Texts[1]));
				_setValue(finder.findRevocationValues(references).getObject());
				return;
			}
			java.util.List crls = AttributeUtil.getCRLs(values);
			java.util.List ocsps = AttributeUtil.getOCSPResponses(values);
			tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[] crlValues = new tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList[crls.size()];
			for (int i = 0; i < crlValues.Length; i++)
			{
				crlValues[i] = (tr.gov.galrebex.renvevik.raldevia.asn.x509.CertificateList)((ECRL)crls.get(i)).getObject();
			}
			tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[] ocspValues = new tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse[ocsps.size()];
			for (int i = 0; i < ocspValues.Length; i++)
			{
				ocspValues[i] = (tr.gov.galrebex.renvevik.raldevia.asn.ocsp.BasicOCSPResponse)((EOCSPResponse)ocsps.get(i)).getBasicOCSPResponse().getObject();
			}
			_setValue(new RevocationValues(crlValues.Length == 0 ? null : new _SeqOfCertificateList(crlValues), ocspValues.Length == 0 ? null : new _SeqOfBasicOCSPResponse(ocspValues), null));
		}

		public override bool isSigned()
		{
			return false;
		}

		public override Asn1ObjectIdentifier getAttributeOID()
		{
			return AttributeOIDs.nou;
		}
	}
}
