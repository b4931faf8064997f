using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.cmssignature
{
	/// <summary>Content to sign held in memory.</summary>
	public class SignableByteArray : java.lang.Object, ISignable
	{
		private readonly byte[] mContent;

		public SignableByteArray(byte[] aContent)
		{
			mContent = aContent;
		}

		public virtual byte[] getContentData()
		{
			return mContent;
		}

		public virtual byte[] getMessageDigest(DigestAlg aDigestAlg)
		{
			return tr.gov.galrebex.renvevik.raldevia.api.crypto.util.DigestUtil.digestStream(aDigestAlg, new java.io.ByteArrayInputStream(mContent), 8192);
		}

		public virtual java.io.InputStream getAsInputStream()
		{
			return new java.io.ByteArrayInputStream(mContent);
		}
	}
}
