using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common.crypto;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.formats;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.validator;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>
	/// An XML signature (ds:Signature) and the entry point of the API: create one in a context, add the documents
	/// to sign and the key info, sign it with a signer; or parse one from a document and verify it. What signing,
	/// validating and upgrading do depends on the signature's format (XML-DSig, XAdES-BES and up).
	/// </summary>
	public partial class XMLSignature : BaseElement
	{
		private SignedInfo mSignedInfo;
		private org.w3c.dom.Element mSignatureValueElement;
		private byte[] mSignatureValue;
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/xmlsignature/model/XMLObject;>;")]
		private readonly java.util.List mObjects = new java.util.ArrayList();
		protected internal SignatureFormat mSignatureFormat;
		private static readonly IdGenerator sIdGenerator = new UniqueIdGenerator();

		/// <summary>A new signature that is placed into the context's document (as its root when it is empty).</summary>
		public XMLSignature(Context aContext) : this(aContext, true)
		{
		}

		/// <summary>A new signature; with aAddToDocument false the caller places getElement() where it wants it.</summary>
		public XMLSignature(Context aContext, bool aAddToDocument) : base(aContext)
		{
			string prefix = aContext.getConfig() == null || aContext.getConfig().getNsPrefixMap() == null ? null : aContext.getConfig().getNsPrefixMap().getPrefix(Constants.NS_XMLDSIG);
			XmlUtil.addNSAttribute(this.mElement, prefix, Constants.NS_XMLDSIG);
			this.setId(sIdGenerator.GenerateId("Signature-"));
			this.addLineBreak();
			this.mSignedInfo = new SignedInfo(aContext, C14nMethod.INCLUSIVE, SignatureMethod.RSA_SHA256);
			((org.w3c.dom.Node)this.mElement).appendChild(this.mSignedInfo.getElement());
			this.addLineBreak();
			this.mSignatureValueElement = this.insertElement(Constants.NS_XMLDSIG, Constants.TAG_SIGNATUREVALUE);
			this.mSignatureValueElement.setAttributeNS(null, Constants.ATTR_ID, this.getId() + "-SignatureValue");
			this.mSignatureValueElement.setIdAttributeNS(null, Constants.ATTR_ID, true);
			aContext.getIdRegistry().Register(this.getId() + "-SignatureValue", this.mSignatureValueElement);
			if (aAddToDocument)
			{
				org.w3c.dom.Document document = aContext.getDocument();
				org.w3c.dom.Element root = document.getDocumentElement();
				if (root == null)
				{
					((org.w3c.dom.Node)document).appendChild(this.mElement);
				}
				else
				{
					((org.w3c.dom.Node)root).appendChild(this.mElement);
				}
			}
			this.mSignatureFormat = new XMLDSig(aContext, this);
			this.initFormat();
		}

		/// <summary>A signature read from its ds:Signature element.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public XMLSignature(org.w3c.dom.Element aElement, Context aContext) : base(aElement, aContext)
		{
			if (aElement.getOwnerDocument() != null && aContext.getDocument() != aElement.getOwnerDocument())
			{
				aContext.setDocument(aElement.getOwnerDocument());
			}
			this.registerIds(aContext.getDocument().getDocumentElement());
			org.w3c.dom.Element signedInfo = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_SIGNEDINFO);
			this.mSignatureValueElement = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_SIGNATUREVALUE);
			if (signedInfo == null || this.mSignatureValueElement == null)
			{
				throw new XMLSignatureException("xml.WrongContent", Constants.TAG_SIGNATURE);
			}
			this.mSignedInfo = new SignedInfo(signedInfo, aContext);
			this.mSignatureValue = XmlUtil.getBase64DecodedText(this.mSignatureValueElement);
			org.w3c.dom.Element keyInfo = this.selectChildElement(Constants.NS_XMLDSIG, Constants.TAG_KEYINFO);
			if (keyInfo != null)
			{
				this.parseKeyInfo(keyInfo);
			}
			foreach (org.w3c.dom.Element obj in this.selectChildren(Constants.NS_XMLDSIG, Constants.TAG_OBJECT))
			{
				this.mObjects.add(new XMLObject(obj, aContext));
			}
			this.parseQualifyingProperties();
			this.mSignatureFormat = new XMLDSig(aContext, this);
			this.initFormat();
		}

		/// <summary>Reads the XAdES properties (in the XAdES part of this class).</summary>
		partial void parseQualifyingProperties();

		/// <summary>The XAdES part sets the XAdES format here when it is built in.</summary>
		partial void initFormat();

		/// <summary>Reads ds:KeyInfo (in the KeyInfo part of this class).</summary>
		partial void parseKeyInfo(org.w3c.dom.Element aKeyInfoElement);

		/// <summary>Registers every Id attribute of the document, so same-document references resolve.</summary>
		private void registerIds(org.w3c.dom.Element aElement)
		{
			if (aElement == null) return;
			string id = this.getAttribute(aElement, Constants.ATTR_ID);
			if (id != null && this.mContext.getIdRegistry().get(id) == null)
			{
				this.mContext.getIdRegistry().Register(id, aElement);
			}
			for (org.w3c.dom.Node n = ((org.w3c.dom.Node)aElement).getFirstChild(); n != null; n = n.getNextSibling())
			{
				if (n.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE) this.registerIds((org.w3c.dom.Element)n);
			}
		}

		/// <summary>The first ds:Signature of a document (its root, or the first one below it).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static XMLSignature parse(org.w3c.dom.Document aDocument, Context aContext)
		{
			org.w3c.dom.Element root = aDocument.getDocumentElement();
			org.w3c.dom.Element signature = null;
			if (root != null && Constants.NS_XMLDSIG.Equals(root.getNamespaceURI()) && Constants.TAG_SIGNATURE.Equals(root.getLocalName()))
			{
				signature = root;
			}
			else
			{
				org.w3c.dom.NodeList list = aDocument.getElementsByTagNameNS(Constants.NS_XMLDSIG, Constants.TAG_SIGNATURE);
				if (list.getLength() > 0) signature = (org.w3c.dom.Element)list.item(0);
			}
			if (signature == null)
			{
				throw new XMLSignatureException("xml.noSignature");
			}
			aContext.setDocument(aDocument);
			return new XMLSignature(signature, aContext);
		}

		/// <summary>Parses the first signature of a serialised document (a file, or bytes).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static XMLSignature parse(tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document aDocument, Context aContext)
		{
			try
			{
				org.w3c.dom.DomDocument doc = org.w3c.dom.DomDocument.parse(new System.IO.MemoryStream(aDocument.getBytes()), aDocument.getURI());
				return parse(doc, aContext);
			}
			catch (System.Xml.XmlException ex)
			{
				throw new XMLSignatureException(ex, "xml.cannotParse", aDocument.getURI());
			}
		}

		public virtual SignedInfo getSignedInfo() { return this.mSignedInfo; }
		public virtual org.w3c.dom.Element getSignatureValueElement() { return this.mSignatureValueElement; }
		public virtual byte[] getSignatureValue() { return this.mSignatureValue; }
		public virtual SignatureFormat getSignatureFormat() { return this.mSignatureFormat; }

		public virtual string getSignatureValueId()
		{
			return this.getAttribute(this.mSignatureValueElement, Constants.ATTR_ID);
		}

		public virtual void setSignatureValue(byte[] aValue)
		{
			this.mSignatureValue = aValue;
			XmlUtil.setBase64EncodedText(this.mSignatureValueElement, aValue);
		}

		public virtual SignatureMethod getSignatureMethod() { return this.mSignedInfo.getSignatureMethod(); }
		public virtual void setSignatureMethod(SignatureMethod aMethod) { this.mSignedInfo.setSignatureMethod(aMethod); }

		public virtual int getObjectCount() { return this.mObjects.size(); }
		public virtual XMLObject getObject(int aIndex) { return (XMLObject)this.mObjects.get(aIndex); }

		/// <summary>Appends a ds:Object to the signature.</summary>
		public virtual void addObject(XMLObject aObject)
		{
			this.mObjects.add(aObject);
			((org.w3c.dom.Node)this.mElement).appendChild(aObject.getElement());
			this.addLineBreak();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addDocument(string aURI, string aMIMEType, Transforms aTransforms, DigestMethod aDigestMethod, bool aIncludeContent)
		{
			this.addDocument(aURI, aMIMEType, aTransforms, aDigestMethod, null, aIncludeContent);
		}

		/// <summary>
		/// Adds a reference to a document. With aIncludeContent the document goes into a ds:Object of this signature
		/// (enveloping: XML as nodes, other data base64 encoded) and the reference points at that object; otherwise the
		/// reference keeps the URI (detached, or "" for the enclosing document with the enveloped transform).
		/// </summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addDocument(string aURI, string aMIMEType, Transforms aTransforms, DigestMethod aDigestMethod, string aReferenceType, bool aIncludeContent)
		{
			string uri = aURI;
			if (aIncludeContent)
			{
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document document = Resolver.resolve(aURI, this.mContext);
				XMLObject obj = new XMLObject(this.mContext);
				string objectId = sIdGenerator.GenerateId("Object-");
				obj.setId(objectId);
				if (aMIMEType != null) obj.setMIMEType(aMIMEType);
				bool xml = false;
				if ((object)document.getType() == (object)DataType.NodeSetType || (aMIMEType != null && aMIMEType.EndsWith("xml")))
				{
					try
					{
						org.w3c.dom.DomDocument content = org.w3c.dom.DomDocument.parse(new System.IO.MemoryStream(document.getBytes()), aURI);
						obj.addContent(content.getDocumentElement());
						xml = true;
					}
					catch (System.Xml.XmlException)
					{
						xml = false;
					}
				}
				if (!xml)
				{
					obj.addContentBase64(document.getBytes());
				}
				this.addObject(obj);
				uri = "#" + objectId;
			}
			DigestMethod digestMethod = aDigestMethod ?? DigestMethod.SHA_256;
			Reference reference = new Reference(this.mContext, uri, aReferenceType, aTransforms, digestMethod, sIdGenerator.GenerateId("Reference-"));
			this.mSignedInfo.addReference(reference);
		}

		/// <summary>Computes the reference digests and the signature value with the signer.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void sign(BaseSigner aSigner)
		{
			this.mSignatureFormat.sign(aSigner);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual SignatureValidationResult verify(java.security.Key aKey)
		{
			return this.mSignatureFormat.validateCore(aKey);
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual XMLSignature createCounterSignature()
		{
			return this.mSignatureFormat.createCounterSignature();
		}

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void upgradeToXAdES_T() { this.mSignatureFormat = this.mSignatureFormat.evolveToT(); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void upgradeToXAdES_C() { this.mSignatureFormat = this.mSignatureFormat.evolveToC(); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void upgradeToXAdES_X1() { this.mSignatureFormat = this.mSignatureFormat.evolveToX1(); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void upgradeToXAdES_X2() { this.mSignatureFormat = this.mSignatureFormat.evolveToX2(); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void upgradeToXAdES_X_L() { this.mSignatureFormat = this.mSignatureFormat.evolveToXL(); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void upgradeToXAdES_A() { this.mSignatureFormat = this.mSignatureFormat.evolveToA(); }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void addArchiveTimeStamp() { this.mSignatureFormat = this.mSignatureFormat.addArchiveTimeStamp(); }

		/// <summary>Writes the document holding the signature (and any signatures beside it).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void write(java.io.OutputStream aStream)
		{
			new SignedDocument(this.mContext).write(aStream);
		}

		public override string getLocalName()
		{
			return Constants.TAG_SIGNATURE;
		}
	}
}
