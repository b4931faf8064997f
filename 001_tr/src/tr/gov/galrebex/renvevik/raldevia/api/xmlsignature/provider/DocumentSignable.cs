using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider{

	using Signable = tr.gov.galrebex.renvevik.raldevia.api.signature.Signable;
	using DataType = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DataType;
	using Document = tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document;

	/// <summary>
	/// Document object implementation for Signable.
	/// DataObject will be bind to Signable signing.
	/// </summary>
	public class DocumentSignable : Document
	{

		/// <summary>
		/// Signable variable. </summary>
		internal Signable SourceSignable;


	/// <summary>
	/// Instantiates a new DocumentSignable object.
	/// </summary>
	/// <param name="signable"> the signable </param>

	public DocumentSignable(Signable signable) : base(signable.getURI(), signable.getMimeType(), null)
	{
		// URI and MIME type were copied into the base at construction; only the content is fetched
		// later.
		this.SourceSignable = signable;
	}

	/// 
	/// <summary>
	/// {@inheritDoc}
	/// </summary>
	/// <exception cref="tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException"> the xML signature exception </exception>
	
	public override java.io.InputStream getStream()
	{
		try
		{
			// Content is read lazily on each call, so every call may return a new stream from the
			// signable.
			return SourceSignable.getContent();
		}
		catch (Exception e)
		{
			// Any failure from the signable is rethrown as XMLSignatureException, keeping the
			// cause and its message.
			throw new XMLSignatureException(e, e.Message);
		}
	}

	/// <summary>
	/// {@inheritDoc}
	/// </summary>
	/// <returns> the type </returns>
	public override DataType getType()
	{
		// Always reports XML, whatever MIME type the signable gave.
		return DataType.NodeSetType;
	}
	}

}
