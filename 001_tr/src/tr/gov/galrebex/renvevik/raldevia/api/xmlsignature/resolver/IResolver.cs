using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
	/// <summary>Turns a reference URI into the data it names.</summary>
	public interface IResolver
	{
		bool isResolvable(string aURI, Context aContext);

		[Throws(new string[] { "java.io.IOException" })]
		tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aURI, Context aContext);
	}
}
