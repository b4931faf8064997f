using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	/// <summary>ds:SignedInfo: the canonicalization and signature methods and the references; its canonical form is what gets signed.</summary>
	public class SignedInfo : BaseElement
	{
		private C14nMethod mCanonicalizationMethod;
		private SignatureMethod mSignatureMethod;
		private org.w3c.dom.Element mC14nElement;
		private org.w3c.dom.Element mSignatureMethodElement;
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/Reference;>;")]
		private readonly java.util.List mReferences = new java.util.ArrayList();

		public SignedInfo(Context aContext, C14nMethod aC14nMethod, SignatureMethod aSignatureMethod) : base(aContext)
		{
			this.addLineBreak();
			this.mC14nElement = this.insertElement(Constants.NS_XMLDSIG, Constants.TAG_C14NMETHOD);
			this.mSignatureMethodElement = this.insertElement(Constants.NS_XMLDSIG, Constants.TAG_SIGNATUREMETHOD);
			this.setCanonicalizationMethod(aC14nMethod);
			this.setSignatureMethod(aSignatureMethod);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public SignedInfo(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mC14nElement = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_C14NMETHOD);
			this.mSignatureMethodElement = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_SIGNATUREMETHOD);
			if (this.mC14nElement == null || this.mSignatureMethodElement == null)
			{
				throw new XMLSignatureException("xml.WrongContent", Constants.TAG_SIGNEDINFO);
			}
			this.mCanonicalizationMethod = C14nMethod.resolve(this.getAttribute(this.mC14nElement, Constants.ATTR_ALGORITHM));
			this.mSignatureMethod = SignatureMethod.resolve(this.getAttribute(this.mSignatureMethodElement, Constants.ATTR_ALGORITHM));
			foreach (org.w3c.dom.Element e in this.selectChildren(Constants.NS_XMLDSIG, Constants.TAG_REFERENCE))
			{
				this.mReferences.add(new Reference(e, aContext));
			}
		}

		public virtual C14nMethod getCanonicalizationMethod() { return this.mCanonicalizationMethod; }

		public virtual void setCanonicalizationMethod(C14nMethod aMethod)
		{
			this.mCanonicalizationMethod = aMethod ?? C14nMethod.INCLUSIVE;
			this.mC14nElement.setAttributeNS(null, Constants.ATTR_ALGORITHM, this.mCanonicalizationMethod.getURL());
		}

		public virtual SignatureMethod getSignatureMethod() { return this.mSignatureMethod; }

		public virtual void setSignatureMethod(SignatureMethod aMethod)
		{
			this.mSignatureMethod = aMethod ?? SignatureMethod.RSA_SHA256;
			this.mSignatureMethodElement.setAttributeNS(null, Constants.ATTR_ALGORITHM, this.mSignatureMethod.getUrl());
		}

		public virtual void addReference(Reference aReference)
		{
			this.mReferences.add(aReference);
			((org.w3c.dom.Node)this.mElement).appendChild(aReference.getElement());
			this.addLineBreak();
		}

		public virtual int getReferenceCount() { return this.mReferences.size(); }
		public virtual Reference getReference(int aIndex) { return (Reference)this.mReferences.get(aIndex); }

		/// <summary>The canonical form of this SignedInfo with its canonicalization method: the bytes the signature value covers.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual byte[] getCanonicalizedBytes()
		{
			return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(this.mElement, this.mCanonicalizationMethod);
		}

		public override string getLocalName()
		{
			return Constants.TAG_SIGNEDINFO;
		}
	}
}
