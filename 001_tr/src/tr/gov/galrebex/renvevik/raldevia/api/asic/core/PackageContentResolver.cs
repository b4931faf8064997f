using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature;
using tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.resolver;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core
{
	/// <summary>Resolves the references of a signature inside a package to the package's data entries (by their path in the package).</summary>
	public class PackageContentResolver : java.lang.Object, IResolver
	{
		private readonly PackageContents mContents;

		public PackageContentResolver(PackageContents aContents)
		{
			this.mContents = aContents;
		}

		private static string Name(string aURI)
		{
			if (aURI == null) return null;
			string name = java.net.URLDecoder.decode(aURI, "UTF-8");
			return name.StartsWith("./", System.StringComparison.Ordinal) ? name.Substring(2) : name;
		}

		public virtual bool isResolvable(string aURI, Context aContext)
		{
			return this.mContents.getData(Name(aURI)) != null;
		}

		[IKVM.Attributes.Throws("java.io.IOException")]
		public virtual tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.Document resolve(string aURI, Context aContext)
		{
			tr.gov.galrebex.renvevik.raldevia.api.signature.Signable data = this.mContents.getData(Name(aURI));
			if (data == null)
			{
				throw new java.io.IOException(aURI);
			}
			try
			{
				return new tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document.StreamingDocument(data.getContent(), aURI, data.getMimeType(), null);
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException ex)
			{
				throw new java.io.IOException(ex);
			}
		}
	}
}
