using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures
{
	/// <summary>
	/// The signed data of a detached signature read from a package before the entry it signs is known (the zip's
	/// entries come in any order): the package sets the real data once every entry is read.
	/// </summary>
	public class DeferredSignable : BaseSignable
	{
		private Signable mSignable;

		public DeferredSignable()
		{
		}

		public virtual Signable getSignable() { return this.mSignable; }

		public virtual void setSignable(Signable aSignable) { this.mSignable = aSignable; }

		private Signable Target()
		{
			if (this.mSignable == null)
			{
				throw new SignatureRuntimeException(new SignatureException("signed data of the signature not found in the package"));
			}
			return this.mSignable;
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override java.io.InputStream getContent() { return this.Target().getContent(); }

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public override byte[] getDigest(tr.gov.galrebex.renvevik.raldevia.api.crypto.alg.DigestAlg aDigestAlg) { return this.Target().getDigest(aDigestAlg); }

		public override string getURI() { return this.mSignable == null ? null : this.mSignable.getURI(); }

		public override string getMimeType() { return this.mSignable == null ? null : this.mSignable.getMimeType(); }
	}
}
