using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.common.util;
using tr.gov.galrebex.renvevik.raldevia.api.signature;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	/// <summary>
	/// Base of the XML documents under META-INF (the ASiC manifest, the ODF manifest, the OCF metadata and container
	/// info): keeps the document's octets as read (or as first written) and its DOM, and its name in the package.
	/// </summary>
	public abstract class BaseASiCXMLDocument : java.lang.Object, ASiCDocument
	{
		/// <summary>Counts package-info look-ups (PackageInfoFactory bumps it).</summary>
		public static int a;

		protected internal org.w3c.dom.Document document;
		protected internal byte[] bytes;
		private string name;

		protected BaseASiCXMLDocument()
		{
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		protected BaseASiCXMLDocument(java.io.InputStream aStream)
		{
			this.read(aStream);
		}

		public virtual string getASiCDocumentName() { return this.name; }

		public virtual void setASiCDocumentName(string aName) { this.name = aName; }

		public virtual org.w3c.dom.Document getDocument() { return this.document; }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void read(java.io.InputStream aStream)
		{
			try
			{
				this.bytes = StreamUtil.readAll(aStream);
				javax.xml.parsers.DocumentBuilderFactory factory = javax.xml.parsers.DocumentBuilderFactory.newInstance();
				factory.setNamespaceAware(true);
				this.document = factory.newDocumentBuilder().parse(new java.io.ByteArrayInputStream(this.bytes));
				this.init(this.document.getDocumentElement());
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

		/// <summary>Reads the model's fields from the root element of a document just read.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		protected internal virtual void init(org.w3c.dom.Element aRoot)
		{
		}

		/// <summary>Builds the DOM of a new document from the model's fields.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		protected internal virtual org.w3c.dom.Document createDocument()
		{
			return this.document;
		}

		/// <summary>The octets of the document: as read, or (the first time, for a new document) serialised from its DOM.</summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual byte[] getBytes()
		{
			if (this.bytes == null)
			{
				try
				{
					this.document = this.createDocument();
					this.bytes = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.outputDOM(this.document.getDocumentElement(), null);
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
			return this.bytes;
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void write(java.io.OutputStream aStream)
		{
			try
			{
				byte[] b = this.getBytes();
				aStream.write(b, 0, b.Length);
			}
			catch (java.io.IOException ex)
			{
				throw new SignatureException(ex);
			}
		}
	}
}
