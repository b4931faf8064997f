namespace tr.gov.galrebex.renvevik.raldevia.api.webservice.mssclient.wrapper.signer
{
	/// <summary>
	/// What is sent to the mobile user: the data to be signed (with its MIME type and encoding),
	/// the text shown on the phone, and the kind of signature asked for.
	/// </summary>
	public interface ISignable
	{
		string getValueToBeDisplayed();

		string getValueToBeSigned();

		string getEncoding();

		string getMimeType();

		global::tr.gov.galrebex.renvevik.raldevia.api.crypto.util.SignatureType getSignatureType();

		string getHashURI();

		void setHashURI(string hashURI);
	}
}
