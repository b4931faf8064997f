using tr.gov.galrebex.renvevik.raldevia.api.common;
using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.attribute
{
	/// <summary>Format-neutral signature policy reference: the policy OID, and the digest (algorithm and value) of the policy document.</summary>
	public class SignaturePolicyIdentifier : java.lang.Object
	{
		private OID mPolicyId;
		private DigestAlg mDigestAlg;
		private byte[] mDigestValue;
		private string mURI;

		public SignaturePolicyIdentifier(OID aPolicyId, DigestAlg aDigestAlg, byte[] aDigestValue, string aURI)
		{
			this.mPolicyId = aPolicyId;
			this.mDigestAlg = aDigestAlg;
			this.mDigestValue = aDigestValue;
			this.mURI = aURI;
		}

		public virtual OID getPolicyId() { return this.mPolicyId; }
		public virtual DigestAlg getDigestAlg() { return this.mDigestAlg; }
		public virtual byte[] getDigestValue() { return this.mDigestValue; }
		public virtual string getURI() { return this.mURI; }
		/// <summary>The policy document's URI (the XML provider's name for getURI).</summary>
		public virtual string getPolicyURI() { return this.mURI; }
		/// <summary>A user notice shown with the policy; this identifier carries none.</summary>
		public virtual string getUserNotice() { return null; }
	}
}
