using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
	/// <summary>What a referenced CRL is looked up by: issuer, issue time (thisUpdate), CRL number, or a digest of its encoding.
	/// Unset fields (null) are not compared.</summary>
	public class CRLSearchCriteria : java.lang.Object
	{
		private string mIssuer;
		private java.util.Date mIssueTime;
		private java.math.BigInteger mNumber;
		private DigestAlg mDigestAlg;
		private byte[] mDigestValue;

		public virtual string getIssuer() { return this.mIssuer; }
		public virtual void setIssuer(string aIssuer) { this.mIssuer = aIssuer; }
		public virtual java.util.Date getIssueTime() { return this.mIssueTime; }
		public virtual void setIssueTime(java.util.Date aIssueTime) { this.mIssueTime = aIssueTime; }
		public virtual java.math.BigInteger getNumber() { return this.mNumber; }
		public virtual void setNumber(java.math.BigInteger aNumber) { this.mNumber = aNumber; }
		public virtual DigestAlg getDigestAlg() { return this.mDigestAlg; }
		public virtual void setDigestAlg(DigestAlg aDigestAlg) { this.mDigestAlg = aDigestAlg; }
		public virtual byte[] getDigestValue() { return this.mDigestValue; }
		public virtual void setDigestValue(byte[] aDigestValue) { this.mDigestValue = aDigestValue; }
	}
}
