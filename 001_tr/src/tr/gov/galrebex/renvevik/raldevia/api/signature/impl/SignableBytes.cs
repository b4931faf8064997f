using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.impl
{
	/// <summary>Signable data held in memory (such as the signed byte ranges of a PDF).</summary>
	public class SignableBytes : BaseSignable
	{
		private readonly byte[] mBytes;
		private readonly string mURI;
		private readonly string mMimeType;

		/// <summary>Loads the class (its callers touch it before first use).</summary>
		public static void NoOperation()
		{
		}

		public SignableBytes(byte[] aBytes, string aURI, string aMimeType)
		{
			this.mBytes = aBytes;
			this.mURI = aURI;
			this.mMimeType = aMimeType;
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override java.io.InputStream getContent()
		{
			return new java.io.ByteArrayInputStream(this.mBytes);
		}

		public override string getURI() { return this.mURI; }

		public override string getMimeType() { return this.mMimeType; }
	}
}
