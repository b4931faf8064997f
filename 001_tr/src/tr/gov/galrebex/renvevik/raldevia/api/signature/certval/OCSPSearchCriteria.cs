using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
	/// <summary>What a referenced OCSP response is looked up by: responder id (by key hash or by name), producedAt, or a digest
	/// of its encoding. Unset fields (null) are not compared.</summary>
	public class OCSPSearchCriteria : java.lang.Object
	{
		private byte[] mResponderIDByKey;
		private string mResponderIDByName;
		private java.util.Date mProducedAt;
		private DigestAlg mDigestAlg;
		private byte[] mDigestValue;

		public virtual byte[] getOCSPResponderIDByKey() { return this.mResponderIDByKey; }
		public virtual void setOCSPResponderIDByKey(byte[] aValue) { this.mResponderIDByKey = aValue; }
		public virtual string getOCSPResponderIDByName() { return this.mResponderIDByName; }
		public virtual void setOCSPResponderIDByName(string aValue) { this.mResponderIDByName = aValue; }
		public virtual java.util.Date getProducedAt() { return this.mProducedAt; }
		public virtual void setProducedAt(java.util.Date aValue) { this.mProducedAt = aValue; }
		public virtual DigestAlg getDigestAlg() { return this.mDigestAlg; }
		public virtual void setDigestAlg(DigestAlg aDigestAlg) { this.mDigestAlg = aDigestAlg; }
		public virtual byte[] getDigestValue() { return this.mDigestValue; }
		public virtual void setDigestValue(byte[] aDigestValue) { this.mDigestValue = aDigestValue; }
	}
}
