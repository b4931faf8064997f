using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asn.ocsp;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model.xades.vrefs
{
	/// <summary>xades:OCSPIdentifier: the responder (xades:ResponderID) and production time (xades:ProducedAt) of an OCSP response, and where it can be found (URI).</summary>
	public class OCSPIdentifier : XAdESBaseElement
	{
		private readonly ResponderID mResponderID;
		private readonly javax.xml.datatype.XMLGregorianCalendar mProducedAt;
		private readonly string mURI;

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public OCSPIdentifier(Context aContext, EOCSPResponse aResponse, string aURI) : base(aContext)
		{
			this.addLineBreak();
			EResponseData data = aResponse.getBasicOCSPResponse().getTbsResponseData();
			this.mResponderID = new ResponderID(aContext, data);
			((org.w3c.dom.Node)this.mElement).appendChild(this.mResponderID.getElement());
			this.addLineBreak();
			this.mProducedAt = javax.xml.datatype.DatatypeFactory.newInstance().newXMLGregorianCalendar((java.util.GregorianCalendar)data.getProducedAt());
			this.insertTextElement(this.getNamespace(), "ProducedAt", this.mProducedAt.toXMLFormat());
			this.mURI = aURI;
			if (aURI != null)
			{
				this.mElement.setAttributeNS(null, Constants.ATTR_URI, aURI);
			}
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public OCSPIdentifier(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			org.w3c.dom.Element responder = this.selectChildElement(this.getNamespace(), "ResponderID");
			if (responder != null)
			{
				this.mResponderID = new ResponderID(responder, aContext);
			}
			org.w3c.dom.Element producedAt = this.selectChildElement(this.getNamespace(), "ProducedAt");
			if (producedAt != null)
			{
				this.mProducedAt = XmlUtil.getDate(producedAt);
			}
			this.mURI = this.getAttribute(aElement, Constants.ATTR_URI);
		}

		public virtual ResponderID getResponderID() { return this.mResponderID; }

		public virtual javax.xml.datatype.XMLGregorianCalendar getProducedAt() { return this.mProducedAt; }

		public virtual string getURI() { return this.mURI; }

		public override string getLocalName() { return "OCSPIdentifier"; }
	}
}
