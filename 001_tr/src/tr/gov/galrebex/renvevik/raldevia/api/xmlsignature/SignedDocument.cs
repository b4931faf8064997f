namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature
{
	/// <summary>An XML document that holds signatures side by side; they share the Context it was made or read in.</summary>
	public class SignedDocument : java.lang.Object
	{
		private readonly Context mContext;

		public SignedDocument(Context aContext)
		{
			mContext = aContext;
		}

		public virtual Context getContext()
		{
			return mContext;
		}

		/// <summary>Writes the document.</summary>
		[IKVM.Attributes.Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public virtual void write(java.io.OutputStream aStream)
		{
			try
			{
				javax.xml.transform.Transformer transformer = javax.xml.transform.TransformerFactory.newInstance().newTransformer();
				transformer.transform(new javax.xml.transform.dom.DOMSource(this.mContext.getDocument()), new javax.xml.transform.stream.StreamResult(aStream));
			}
			catch (javax.xml.transform.TransformerException ex)
			{
				throw new XMLSignatureException(ex, "io.cannotWrite");
			}
		}
	}
}
