using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest
{
	/// <summary>
	/// An ASiC manifest (META-INF/ASiCManifest*.xml of an ASiC-E package with CAdES): names the signature that signs it
	/// (SigReference) and the data entries it covers with their digests (DataObjectReference). Its octets are what the
	/// CAdES signature signs.
	/// </summary>
	public class ASiCManifest : BaseASiCXMLDocument, Signable
	{
		public const string NAMESPACE = "http://uri.etsi.org/02918/v1.2.1#";
		private const string DSIG_NAMESPACE = "http://www.w3.org/2000/09/xmldsig#";

		private SigReference mSignatureReference;
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/asic/model/asicmanifest/DataObjectReference;>;")]
		private readonly java.util.List mDataObjectReferences = new java.util.ArrayList();

		public ASiCManifest()
		{
		}

		public virtual SigReference getSignatureReference() { return this.mSignatureReference; }

		public virtual void setSignatureReference(SigReference aReference) { this.mSignatureReference = aReference; }

		public virtual java.util.List getDataObjectReferences() { return this.mDataObjectReferences; }

		/// <summary>Adds a reference to a data entry with its digest.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void addDataObjectReference(Signable aData, DigestMethod aDigestMethod)
		{
			this.mDataObjectReferences.add(new DataObjectReference(aData.getURI(), aData.getMimeType(), aDigestMethod, aData.getDigest(aDigestMethod.getAlgorithm())));
		}

		protected internal override void init(org.w3c.dom.Element aRoot)
		{
			org.w3c.dom.NodeList children = aRoot.getChildNodes();
			for (int i = 0; i < children.getLength(); i++)
			{
				org.w3c.dom.Element e = children.item(i) as org.w3c.dom.Element;
				if (e == null)
				{
					continue;
				}
				string local = e.getLocalName();
				if (local == "SigReference")
				{
					this.mSignatureReference = new SigReference(e.getAttribute("URI"), Attribute(e, "MimeType"));
				}
				else if (local == "DataObjectReference")
				{
					org.w3c.dom.Element method = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectFirstElement(e.getFirstChild(), DSIG_NAMESPACE, "DigestMethod");
					org.w3c.dom.Element value = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.selectFirstElement(e.getFirstChild(), DSIG_NAMESPACE, "DigestValue");
					DigestMethod digestMethod = method == null ? null : DigestMethod.resolve(method.getAttribute("Algorithm"));
					byte[] digest = value == null ? null : tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getBase64DecodedText(value);
					this.mDataObjectReferences.add(new DataObjectReference(e.getAttribute("URI"), Attribute(e, "MimeType"), digestMethod, digest));
				}
			}
		}

		private static string Attribute(org.w3c.dom.Element aElement, string aName)
		{
			return aElement.hasAttribute(aName) ? aElement.getAttribute(aName) : null;
		}

		protected internal override org.w3c.dom.Document createDocument()
		{
			javax.xml.parsers.DocumentBuilderFactory factory = javax.xml.parsers.DocumentBuilderFactory.newInstance();
			factory.setNamespaceAware(true);
			org.w3c.dom.Document doc = factory.newDocumentBuilder().newDocument();
			org.w3c.dom.Element root = doc.createElementNS(NAMESPACE, "asic:ASiCManifest");
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.addNSAttribute(root, "asic", NAMESPACE);
			tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.addNSAttribute(root, "ds", DSIG_NAMESPACE);
			doc.appendChild(root);
			if (this.mSignatureReference != null)
			{
				org.w3c.dom.Element sig = doc.createElementNS(NAMESPACE, "asic:SigReference");
				sig.setAttributeNS(null, "URI", this.mSignatureReference.getUri());
				if (this.mSignatureReference.getMimeType() != null)
				{
					sig.setAttributeNS(null, "MimeType", this.mSignatureReference.getMimeType());
				}
				root.appendChild(sig);
			}
			java.util.Iterator it = this.mDataObjectReferences.iterator();
			while (it.hasNext())
			{
				DataObjectReference reference = (DataObjectReference)it.next();
				org.w3c.dom.Element e = doc.createElementNS(NAMESPACE, "asic:DataObjectReference");
				e.setAttributeNS(null, "URI", reference.getUri());
				if (reference.getMimeType() != null)
				{
					e.setAttributeNS(null, "MimeType", reference.getMimeType());
				}
				org.w3c.dom.Element method = doc.createElementNS(DSIG_NAMESPACE, "ds:DigestMethod");
				method.setAttributeNS(null, "Algorithm", reference.getDigestMethod().getUrl());
				e.appendChild(method);
				org.w3c.dom.Element value = doc.createElementNS(DSIG_NAMESPACE, "ds:DigestValue");
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.setBase64EncodedText(value, reference.getDigestValue());
				e.appendChild(value);
				root.appendChild(e);
			}
			return doc;
		}

		// Signable: the manifest's own octets are the signed content of the CAdES signature that names it.

		public virtual string getURI() { return this.getASiCDocumentName(); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual java.io.InputStream getContent() { return new java.io.ByteArrayInputStream(this.getBytes()); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual byte[] getDigest(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg aDigestAlg)
		{
			try
			{
				return tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(aDigestAlg, this.getBytes());
			}
			catch (SignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new SignatureException(ex);
			}
		}

		public virtual string getResourceName() { return this.getASiCDocumentName(); }

		public virtual string getMimeType() { return "text/xml"; }
	}

	/// <summary>The signature an ASiC manifest belongs to: its entry name and mimetype.</summary>
	public class SigReference : java.lang.Object
	{
		private readonly string mUri;
		private readonly string mMimeType;

		public SigReference(string aUri, string aMimeType)
		{
			this.mUri = aUri;
			this.mMimeType = aMimeType;
		}

		public virtual string getUri() { return this.mUri; }

		public virtual string getMimeType() { return this.mMimeType; }
	}

	/// <summary>A data entry an ASiC manifest covers: its entry name, mimetype and digest.</summary>
	public class DataObjectReference : java.lang.Object
	{
		private readonly string mUri;
		private readonly string mMimeType;
		private readonly DigestMethod mDigestMethod;
		private readonly byte[] mDigestValue;

		public DataObjectReference(string aUri, string aMimeType, DigestMethod aDigestMethod, byte[] aDigestValue)
		{
			this.mUri = aUri;
			this.mMimeType = aMimeType;
			this.mDigestMethod = aDigestMethod;
			this.mDigestValue = aDigestValue;
		}

		public virtual string getUri() { return this.mUri; }

		public virtual string getMimeType() { return this.mMimeType; }

		public virtual DigestMethod getDigestMethod() { return this.mDigestMethod; }

		public virtual byte[] getDigestValue() { return this.mDigestValue; }
	}
}
