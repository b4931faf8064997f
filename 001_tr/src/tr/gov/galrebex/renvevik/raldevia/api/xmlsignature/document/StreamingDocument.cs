using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document
{
	/// <summary>Octet data from a stream (downloads, registered offline resources); the stream is read once and kept.</summary>
	public class StreamingDocument : Document
	{
		private java.io.InputStream mStream;

		public StreamingDocument(java.io.InputStream aStream, string aURI, string aMIMEType, string aEncoding)
			: base(aURI, aMIMEType, aEncoding)
		{
			this.mStream = aStream;
		}

		public override DataType getType() { return DataType.OctetStreamType; }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override byte[] getBytes()
		{
			if (this.mBytesCached == null)
			{
				this.mBytesCached = toByteArray(this.mStream);
				this.mStream = null;
			}
			return this.mBytesCached;
		}
	}
}
