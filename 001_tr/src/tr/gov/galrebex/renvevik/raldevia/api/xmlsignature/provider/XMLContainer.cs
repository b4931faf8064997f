using tr.gov.galrebex.renvevik.raldevia.api.asn.x509;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using Constants = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.core.Constants;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider
{
	/// <summary>
	/// The XAdES signature container of the format-independent API (SignatureFactory makes it by
	/// name with a Context): one XML document whose top-level ds:Signature elements are its
	/// signatures. They share the document's xmlsignature Context, which XMLProviderUtil makes from
	/// the facade's Context when the container first needs it.
	/// </summary>
	public class XMLContainer : tr.gov.galrebex.renvevik.raldevia.api.signature.impl.AbstractSignatureContainer
	{
		private tr.gov.galrebex.renvevik.raldevia.api.signature.Context mContext;

		private SignedDocument mDocument;

		public XMLContainer(tr.gov.galrebex.renvevik.raldevia.api.signature.Context aContext)
		{
			mContext = aContext;
		}

		/// <summary>A new signature placed into the container's document.</summary>
		public override Signature createSignature(ECertificate aCertificate)
		{
			return new XMLSignatureImpl(this, aCertificate, new XMLSignature(_getSignedDocument().getContext()), null);
		}

		/// <summary>Adds a signature that was signed to the root signatures.</summary>
		internal virtual void _signed(XMLSignatureImpl aSignature)
		{
			if (!rootSignatures.contains(aSignature))
			{
				rootSignatures.add(aSignature);
			}
		}

		/// <summary>The document of the signatures, with the xmlsignature Context converted from the facade's.</summary>
		internal virtual SignedDocument _getSignedDocument()
		{
			if (mDocument == null)
			{
				mDocument = new SignedDocument(XMLProviderUtil.convert(mContext));
			}
			return mDocument;
		}

		/// <summary>Writes the document that holds the signatures.</summary>
		public override void write(java.io.OutputStream aStream)
		{
			_getSignedDocument().write(aStream);
		}

		public override tr.gov.galrebex.renvevik.raldevia.api.signature.Context getContext()
		{
			return mContext;
		}

		public override void setContext(tr.gov.galrebex.renvevik.raldevia.api.signature.Context aContext)
		{
			mContext = aContext;
		}

		public override void addExternalSignature(Signature aSignature)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(getSignatureFormat().name());
		}

		public override void detachSignature(Signature aSignature)
		{
			throw new tr.gov.galrebex.renvevik.raldevia.api.signature.NotSupportedException(getSignatureFormat().name());
		}

		public override SignatureFormat getSignatureFormat()
		{
			return SignatureFormat.XadesValue;
		}

		/// <summary>True when XmlSigDetector finds a signature in the stream's XML.</summary>
		public override bool isSignatureContainer(java.io.InputStream aStream)
		{
			return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlSigDetector().isSignature(aStream);
		}

		/// <summary>Reads an XML document; each ds:Signature that is not inside another one becomes a root signature.</summary>
		public override void read(java.io.InputStream aStream)
		{
			Context context = _getSignedDocument().getContext();
			java.util.ArrayList signatures = new java.util.ArrayList();
			try
			{
				byte[] content = tr.gov.galrebex.renvevik.raldevia.api.common.util.StreamUtil.readAll(aStream);
				org.w3c.dom.DomDocument document = org.w3c.dom.DomDocument.parse(new System.IO.MemoryStream(content), null);
				context.setDocument(document);
				org.w3c.dom.NodeList list = document.getElementsByTagNameNS(Constants.NS_XMLDSIG, Constants.TAG_SIGNATURE);
				for (int i = 0; i < list.getLength(); i++)
				{
					org.w3c.dom.Element element = (org.w3c.dom.Element)list.item(i);
					if (!isInsideSignature(element))
					{
						signatures.add(new XMLSignatureImpl(this, null, new XMLSignature(element, context), null));
					}
				}
			}
			catch (SignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new SignatureException(ex);
			}
			rootSignatures.clear();
			rootSignatures.addAll(signatures);
		}

		/// <summary>Counter signatures sit inside the signature they counter-sign.</summary>
		private static bool isInsideSignature(org.w3c.dom.Element aElement)
		{
			for (org.w3c.dom.Node n = ((org.w3c.dom.Node)aElement).getParentNode(); n != null; n = n.getParentNode())
			{
				if (n.getNodeType() == org.w3c.dom.Node.__Fields.ELEMENT_NODE && Constants.NS_XMLDSIG.Equals(n.getNamespaceURI()) && Constants.TAG_SIGNATURE.Equals(n.getLocalName()))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>The SignedDocument whose Context the signatures resolve their references in.</summary>
		public override object getUnderlyingObject()
		{
			return _getSignedDocument();
		}
	}
}
