using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver
{
	/// <summary>
	/// Resolves a reference URI: the context's own resolvers are asked first, then the built-in ones in order
	/// (same-document references, XPointer, registered offline resources, local files, HTTP).
	/// </summary>
	public class Resolver : java.lang.Object
	{
		private static readonly IResolver[] defaultResolvers = new IResolver[]
		{
			new DOMResolver(),
			new IdResolver(),
			new XPointerResolver(),
			new OfflineResolver(),
			new FileResolver(),
			new HttpResolver()
		};

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public static tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aURI, Context aContext)
		{
			java.util.List own = aContext.getResolvers();
			for (int i = 0; own != null && i < own.size(); i++)
			{
				IResolver r = (IResolver)own.get(i);
				if (r.isResolvable(aURI, aContext)) return resolveWith(r, aURI, aContext);
			}
			foreach (IResolver r in defaultResolvers)
			{
				if (r.isResolvable(aURI, aContext)) return resolveWith(r, aURI, aContext);
			}
			throw new XMLSignatureException("resolver.cantResolveUri", aURI);
		}

		private static tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolveWith(IResolver aResolver, string aURI, Context aContext)
		{
			try
			{
				return aResolver.resolve(aURI, aContext);
			}
			catch (java.io.IOException ex)
			{
				throw new XMLSignatureException(ex, "resolver.cantResolveUri", aURI);
			}
		}
	}
}
