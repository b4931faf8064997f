namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider{
	using Signable = tr.gov.galrebex.renvevik.raldevia.api.signature.Signable;
	using BaseSignable = tr.gov.galrebex.renvevik.raldevia.api.signature.impl.BaseSignable;
	using XMLSignatureException = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException;
	using Document = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document;

	/// <summary>
	/// DataObject implementation for Signable.
	/// Signable is bind to DataObject signing. 
	/// </summary>
	public class SignableDocument : BaseSignable
	{
		/// <summary>
		///Variable to hold document </summary>
		internal Document WrappedDocument;

	/// <summary>
	/// Constructor.
	/// </summary>
	/// <param name="aDocument"> document </param>
	public SignableDocument(Document aDocument)
	{
		// The document is held as given; a null one only fails when a getter is called.
		this.WrappedDocument = aDocument;
	}

	/// <summary>
	/// {@inheritDoc}
	/// </summary>
	/// <exception cref="SignatureException"> signature exception </exception>
	public override java.io.InputStream getContent()
	{
			// No try here, so an XMLSignatureException from the document's stream passes out
			// unchanged.
			return WrappedDocument.getStream();
	}

	/// <summary>
	/// {@inheritDoc}
	/// </summary>
	/// <returns> the uRI </returns>
	public override string getURI()
	{
		// URI and MIME type are read from the document on every call rather than cached, so they
		// follow the document.
		return WrappedDocument.getURI();
	}

	/// <summary>
	/// {@inheritDoc}
	/// </summary>
	/// <returns> the mime type </returns>
	public override string getMimeType()
	{
		return WrappedDocument.getMIMEType();
	}

	}

}
