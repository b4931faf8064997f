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
	}
}
