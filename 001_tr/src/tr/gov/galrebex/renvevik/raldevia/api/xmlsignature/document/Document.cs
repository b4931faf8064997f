using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document
{
	/// <summary>
	/// Data a reference points at, as the transforms see it: either an XPath node set (DOM documents) or an octet
	/// stream (files, downloads), with the URI it came from and its MIME type and encoding.
	/// </summary>
	public abstract class Document : java.lang.Object
	{
		protected internal string mURI;
		protected internal string mMIMEType;
		protected internal string mEncoding;
		protected internal byte[] mBytesCached;

		/// <summary>Class initialisation hook the subclasses call first; there is nothing to set up.</summary>
		public static void InitializeStatics()
		{
		}

		protected Document(string aURI, string aMIMEType, string aEncoding)
		{
			this.mURI = aURI;
			this.mMIMEType = aMIMEType;
			this.mEncoding = aEncoding;
		}

		public abstract DataType getType();

		public virtual string getURI() { return this.mURI; }
		public virtual string getMIMEType() { return this.mMIMEType; }
		public virtual string getEncoding() { return this.mEncoding; }

		/// <summary>The octets of the data (a node set is canonicalized).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual byte[] getBytes()
		{
			if (this.mBytesCached == null)
			{
				this.mBytesCached = toByteArray(this.getStream());
			}
			return this.mBytesCached;
		}

		/// <summary>The data as a stream (a node set as its canonical octets).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual java.io.InputStream getStream()
		{
			return new java.io.ByteArrayInputStream(this.getBytes());
		}

		/// <summary>The data as a node set; octet data is parsed as XML.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual org.w3c.dom.NodeList getNodeList()
		{
			try
			{
				org.w3c.dom.DomDocument doc = org.w3c.dom.DomDocument.parse(new System.IO.MemoryStream(this.getBytes()), this.mURI);
				tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.circumventBug2650(doc);
				return tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.util.XmlUtil.getNodeSet(doc, false);
			}
			catch (System.Xml.XmlException ex)
			{
				throw new XMLSignatureException(ex, "xml.cannotParse", this.mURI);
			}
		}

		/// <summary>What the transforms get first: the node set for node-set data, the stream otherwise.</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual object getData()
		{
			if ((object)this.getType() == (object)DataType.NodeSetType)
			{
				return this.getNodeList();
			}
			return this.getStream();
		}

		/// <summary>Reads a stream to its end (and closes it).</summary>
		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static byte[] toByteArray(java.io.InputStream aStream)
		{
			try
			{
				java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
				byte[] buffer = new byte[8192];
				int n;
				while ((n = aStream.read(buffer, 0, buffer.Length)) > 0)
				{
					output.write(buffer, 0, n);
				}
				aStream.close();
				return output.toByteArray();
			}
			catch (java.io.IOException ex)
			{
				throw new XMLSignatureException(ex, "io.cannotRead");
			}
		}

		public override string toString()
		{
			return java.lang.Object.instancehelper_getClass(this).getName() + "[" + this.mURI + "]";
		}
	}
}
