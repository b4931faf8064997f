namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer
{
	/// <summary>
	/// A plain text to be signed as it is shown: the same text is signed and displayed.
	/// </summary>
	public class TextSignable : global::java.lang.Object, ISignable
	{
		public static bool d;

		private readonly string text;
		private global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType signatureType;
		private string hashUri;

		public TextSignable(string aText, global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType aSignatureType)
		{
			text = aText;
			signatureType = (object)aSignatureType != null ? aSignatureType : global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType.qfe;
		}

		public virtual string getValueToBeDisplayed() { return text; }

		public virtual string getValueToBeSigned() { return text; }

		public virtual string getEncoding() { return "UTF-8"; }

		public virtual string getMimeType() { return "text/plain"; }

		public virtual global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType getSignatureType() { return signatureType; }

		public virtual string getHashURI() { return hashUri; }

		public virtual void setHashURI(string hashURI) { hashUri = hashURI; }
	}
}
