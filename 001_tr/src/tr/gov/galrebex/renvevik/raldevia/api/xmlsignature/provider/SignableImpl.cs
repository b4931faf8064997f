using System;
namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.provider{


	using tr.gov.galrebex.renvevik.raldevia.api.signature;
	using BaseSignable = tr.gov.galrebex.renvevik.raldevia.api.signature.impl.BaseSignable;

	/// <summary>
	/// Despite its name it does not implement Signable, and the given URI is not stored.
	/// </summary>
	public class SignableImpl : java.lang.Object
	{

	/// <summary>
	/// Creates a new instance.
	/// </summary>
	/// <param name="uri"> the uri </param>
		public SignableImpl(java.net.URI uri)
		{
		}
	}

}
