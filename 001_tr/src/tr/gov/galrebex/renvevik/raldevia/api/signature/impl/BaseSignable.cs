using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.impl
{
	/// <summary>Base of signable data: the digest is taken over the content, the resource name is the last part of the URI.</summary>
	public abstract class BaseSignable : java.lang.Object, Signable
	{
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public abstract java.io.InputStream getContent();

		public abstract string getURI();

		public abstract string getMimeType();

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual byte[] getDigest(DigestAlg aDigestAlg)
		{
			try
			{
				byte[] content = tr.gov.galrebex.renvevik.raldevia.api.common.util.StreamUtil.readAll(this.getContent());
				return tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digest(aDigestAlg, content);
			}
			catch (SignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new SignatureException(ex);
			}
		}

		public virtual string getResourceName()
		{
			string uri = this.getURI();
			if (uri == null)
			{
				return null;
			}
			int slash = System.Math.Max(uri.LastIndexOf('/'), uri.LastIndexOf('\\'));
			return slash >= 0 ? uri.Substring(slash + 1) : uri;
		}
	}
}
