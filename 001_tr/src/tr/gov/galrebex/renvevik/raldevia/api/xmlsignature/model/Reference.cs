using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model
{
	/// <summary>ds:Reference: a URI, optional transforms, and the digest of the transformed data.</summary>
	public class Reference : BaseElement
	{
		private string mURI;
		private string mType;
		private Transforms mTransforms;
		private DigestMethod mDigestMethod;
		private byte[] mDigestValue;
		private org.w3c.dom.Element mDigestMethodElement;
		private org.w3c.dom.Element mDigestValueElement;

		/// <summary>A new reference; its digest is computed by generateDigestValue when the signature is made.</summary>
		public Reference(Context aContext, string aURI, string aType, Transforms aTransforms, DigestMethod aDigestMethod, string aId) : base(aContext)
		{
			this.mURI = aURI;
			this.mType = aType;
			this.mTransforms = aTransforms;
			this.mDigestMethod = aDigestMethod ?? DigestMethod.SHA_256;
			if (aId != null)
			{
				this.setId(aId);
			}
			if (aURI != null)
			{
				this.mElement.setAttributeNS(null, Constants.ATTR_URI, aURI);
			}
			if (aType != null)
			{
				this.mElement.setAttributeNS(null, Constants.ATTR_TYPE, aType);
			}
			this.addLineBreak();
			if (aTransforms != null)
			{
				((org.w3c.dom.Node)this.mElement).appendChild(aTransforms.getElement());
				this.addLineBreak();
			}
			this.mDigestMethodElement = this.insertElement(Constants.NS_XMLDSIG, Constants.TAG_DIGESTMETHOD);
			this.mDigestMethodElement.setAttributeNS(null, Constants.ATTR_ALGORITHM, this.mDigestMethod.getUrl());
			this.mDigestValueElement = this.insertElement(Constants.NS_XMLDSIG, Constants.TAG_DIGESTVALUE);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public Reference(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			this.mURI = this.getAttribute(aElement, Constants.ATTR_URI);
			this.mType = this.getAttribute(aElement, Constants.ATTR_TYPE);
			org.w3c.dom.Element transforms = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_TRANSFORMS);
			if (transforms != null)
			{
				this.mTransforms = new Transforms(transforms, aContext);
			}
			this.mDigestMethodElement = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_DIGESTMETHOD);
			this.mDigestValueElement = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_DIGESTVALUE);
			if (this.mDigestMethodElement == null || this.mDigestValueElement == null)
			{
				throw new XMLSignatureException("xml.WrongContent", Constants.TAG_REFERENCE);
			}
			this.mDigestMethod = DigestMethod.resolve(this.getAttribute(this.mDigestMethodElement, Constants.ATTR_ALGORITHM));
			this.mDigestValue = XmlUtil.getBase64DecodedText(this.mDigestValueElement);
		}

		public virtual string getURI() { return this.mURI; }
		public virtual string getType() { return this.mType; }
		public virtual Transforms getTransforms() { return this.mTransforms; }

		/// <summary>Sets (or replaces) ds:Transforms, which comes before ds:DigestMethod.</summary>
		public virtual void setTransforms(Transforms aTransforms)
		{
			if (this.mTransforms != null)
			{
				this.mElement.removeChild(this.mTransforms.getElement());
			}
			this.mTransforms = aTransforms;
			if (aTransforms != null)
			{
				((org.w3c.dom.Node)this.mElement).insertBefore(aTransforms.getElement(), this.mDigestMethodElement);
			}
		}
		public virtual DigestMethod getDigestMethod() { return this.mDigestMethod; }
		public virtual byte[] getDigestValue() { return this.mDigestValue; }

		/// <summary>The referenced data after the transforms.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document getTransformedDocument()
		{
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document document = Resolver.resolve(this.mURI ?? "", this.mContext);
			if (this.mTransforms != null)
			{
				document = this.mTransforms.apply(document);
			}
			return document;
		}

		/// <summary>The referenced data after the transforms, a node set being canonicalized with the given method.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document getTransformedDocument(C14nMethod aC14nMethod)
		{
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document document = this.getTransformedDocument();
			if (aC14nMethod == null || (object)document.getType() != (object)DataType.NodeSetType)
			{
				return document;
			}
			byte[] canonical = XmlUtil.outputDOM(document.getNodeList(), aC14nMethod);
			return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.StreamingDocument(new java.io.ByteArrayInputStream(canonical), document.getURI(), document.getMIMEType(), document.getEncoding());
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual byte[] calculateDigestValue()
		{
			return KriptoUtil.digest(this.getTransformedDocument().getBytes(), this.mDigestMethod);
		}

		/// <summary>Computes the digest of the referenced data and writes it into DigestValue.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void generateDigestValue()
		{
			this.mDigestValue = this.calculateDigestValue();
			XmlUtil.setBase64EncodedText(this.mDigestValueElement, this.mDigestValue);
		}

		/// <summary>Whether the referenced data still has the digest the reference holds.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual bool verify()
		{
			return java.util.Arrays.equals(this.calculateDigestValue(), this.mDigestValue);
		}

		public override string getLocalName()
		{
			return Constants.TAG_REFERENCE;
		}
	}
}
