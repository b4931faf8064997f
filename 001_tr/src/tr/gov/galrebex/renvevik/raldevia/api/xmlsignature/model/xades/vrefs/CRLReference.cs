using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>xades:CRLRef: the digest of a CRL (xades:DigestAlgAndValue) and what identifies it (xades:CRLIdentifier).</summary>
	public class CRLReference : XAdESBaseElement
	{
		private readonly DigestAlgAndValue mDigestAlgAndValue;
		private readonly CRLIdentifier mCRLIdentifier;

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CRLReference(Context aContext, ECRL aCRL, DigestMethod aDigestMethod, string aURI) : base(aContext)
		{
			this.addLineBreak();
			this.mDigestAlgAndValue = new DigestAlgAndValue(aContext);
			this.mDigestAlgAndValue.setDigestMethod(aDigestMethod);
			this.mDigestAlgAndValue.setDigestValue(KriptoUtil.digest(aCRL.getEncoded(), aDigestMethod));
			((org.w3c.dom.Node)this.mElement).appendChild(this.mDigestAlgAndValue.getElement());
			this.addLineBreak();
			javax.xml.datatype.XMLGregorianCalendar issueTime = javax.xml.datatype.DatatypeFactory.newInstance().newXMLGregorianCalendar((java.util.GregorianCalendar)aCRL.getThisUpdate());
			this.mCRLIdentifier = new CRLIdentifier(aContext, aCRL.getIssuer().stringValue(), issueTime, aCRL.getCRLNumber(), aURI);
			((org.w3c.dom.Node)this.mElement).appendChild(this.mCRLIdentifier.getElement());
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public CRLReference(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element digest = this.selectChildElement(this.getNamespace(), "DigestAlgAndValue");
			org.w3c.dom.Element identifier = this.selectChildElement(this.getNamespace(), "CRLIdentifier");
			if (digest == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "CRLRef");
			}
			this.mDigestAlgAndValue = new DigestAlgAndValue(digest, aContext);
			if (identifier != null)
			{
				this.mCRLIdentifier = new CRLIdentifier(identifier, aContext);
			}
		}

		public virtual DigestAlgAndValue getDigestAlgAndValue() { return this.mDigestAlgAndValue; }

		public virtual CRLIdentifier getCRLIdentifier() { return this.mCRLIdentifier; }

		public virtual DigestMethod getDigestMethod() { return this.mDigestAlgAndValue.getDigestMethod(); }

		public virtual byte[] getDigestValue() { return this.mDigestAlgAndValue.getDigestValue(); }

		/// <summary>What a CRL must match to be the referenced one: its digest and, when given, its issuer, issue time and number.</summary>
		public virtual CRLSearchCriteria toSearchCriteria()
		{
			CRLSearchCriteria criteria = new CRLSearchCriteria();
			criteria.setDigestAlg(this.mDigestAlgAndValue.getDigestMethod().getAlgorithm());
			criteria.setDigestValue(this.mDigestAlgAndValue.getDigestValue());
			if (this.mCRLIdentifier != null)
			{
				criteria.setIssuer(this.mCRLIdentifier.getIssuer());
				criteria.setIssueTime(this.mCRLIdentifier.getIssueTime() == null ? null : this.mCRLIdentifier.getIssueTime().toGregorianCalendar().getTime());
				criteria.setNumber(this.mCRLIdentifier.getNumber());
			}
			return criteria;
		}

		public override string getLocalName() { return "CRLRef"; }
	}
}
