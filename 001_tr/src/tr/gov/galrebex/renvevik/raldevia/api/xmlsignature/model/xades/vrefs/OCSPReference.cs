using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.signature.certval;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>xades:OCSPRef: what identifies an OCSP response (xades:OCSPIdentifier) and its digest (xades:DigestAlgAndValue).</summary>
	public class OCSPReference : XAdESBaseElement
	{
		private readonly OCSPIdentifier mOCSPIdentifier;
		private readonly DigestAlgAndValue mDigestAlgAndValue;

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public OCSPReference(Context aContext, EOCSPResponse aResponse, DigestMethod aDigestMethod, string aURI) : base(aContext)
		{
			this.addLineBreak();
			this.mOCSPIdentifier = new OCSPIdentifier(aContext, aResponse, aURI);
			((org.w3c.dom.Node)this.mElement).appendChild(this.mOCSPIdentifier.getElement());
			this.addLineBreak();
			this.mDigestAlgAndValue = new DigestAlgAndValue(aContext);
			this.mDigestAlgAndValue.setDigestMethod(aDigestMethod);
			this.mDigestAlgAndValue.setDigestValue(KriptoUtil.digest(aResponse.getEncoded(), aDigestMethod));
			((org.w3c.dom.Node)this.mElement).appendChild(this.mDigestAlgAndValue.getElement());
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public OCSPReference(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element identifier = this.selectChildElement(this.getNamespace(), "OCSPIdentifier");
			org.w3c.dom.Element digest = this.selectChildElement(this.getNamespace(), "DigestAlgAndValue");
			if (identifier == null)
			{
				throw new XMLSignatureException("xml.WrongContent", "OCSPRef");
			}
			this.mOCSPIdentifier = new OCSPIdentifier(identifier, aContext);
			if (digest != null)
			{
				this.mDigestAlgAndValue = new DigestAlgAndValue(digest, aContext);
			}
		}

		public virtual OCSPIdentifier getOCSPIdentifier() { return this.mOCSPIdentifier; }

		public virtual DigestAlgAndValue getDigestAlgAndValue() { return this.mDigestAlgAndValue; }

		/// <summary>What a response must match to be the referenced one: its responder and production time, and its digest when given.</summary>
		public virtual OCSPSearchCriteria toSearchCriteria()
		{
			OCSPSearchCriteria criteria = new OCSPSearchCriteria();
			ResponderID responder = this.mOCSPIdentifier.getResponderID();
			if (responder != null)
			{
				criteria.setOCSPResponderIDByKey(responder.getByKey());
				criteria.setOCSPResponderIDByName(responder.getByName());
			}
			if (this.mOCSPIdentifier.getProducedAt() != null)
			{
				criteria.setProducedAt(this.mOCSPIdentifier.getProducedAt().toGregorianCalendar().getTime());
			}
			if (this.mDigestAlgAndValue != null)
			{
				criteria.setDigestAlg(this.mDigestAlgAndValue.getDigestMethod().getAlgorithm());
				criteria.setDigestValue(this.mDigestAlgAndValue.getDigestValue());
			}
			return criteria;
		}

		public override string getLocalName() { return "OCSPRef"; }
	}
}
