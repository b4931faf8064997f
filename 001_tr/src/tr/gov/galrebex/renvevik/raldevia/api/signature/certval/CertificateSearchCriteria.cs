using tr.gov.galrebex.renvevik.raldevia.api.crypto.alg;

namespace tr.gov.galrebex.renvevik.raldevia.api.signature.certval
{
	/// <summary>What a referenced certificate is looked up by: issuer and serial, subject, subject key identifier, or a digest of its encoding.
	/// Unset fields (null) are not compared.</summary>
	public class CertificateSearchCriteria : java.lang.Object
	{
		private string mIssuer;
		private java.math.BigInteger mSerial;
		private string mSubject;
		private byte[] mSubjectKeyIdentifier;
		private DigestAlg mDigestAlg;
		private byte[] mDigestValue;

		public CertificateSearchCriteria()
		{
		}

		public CertificateSearchCriteria(string aIssuer, java.math.BigInteger aSerial)
		{
			this.mIssuer = aIssuer;
			this.mSerial = aSerial;
		}

		public CertificateSearchCriteria(byte[] aSubjectKeyIdentifier)
		{
			this.mSubjectKeyIdentifier = aSubjectKeyIdentifier;
		}

		public virtual string getIssuer() { return this.mIssuer; }
		public virtual void setIssuer(string aIssuer) { this.mIssuer = aIssuer; }
		public virtual java.math.BigInteger getSerial() { return this.mSerial; }
		public virtual void setSerial(java.math.BigInteger aSerial) { this.mSerial = aSerial; }
		public virtual string getSubject() { return this.mSubject; }
		public virtual void setSubject(string aSubject) { this.mSubject = aSubject; }
		public virtual byte[] getSubjectKeyIdentifier() { return this.mSubjectKeyIdentifier; }
		public virtual void setSubjectKeyIdentifier(byte[] aValue) { this.mSubjectKeyIdentifier = aValue; }
		public virtual DigestAlg getDigestAlg() { return this.mDigestAlg; }
		public virtual void setDigestAlg(DigestAlg aDigestAlg) { this.mDigestAlg = aDigestAlg; }
		public virtual byte[] getDigestValue() { return this.mDigestValue; }
		public virtual void setDigestValue(byte[] aDigestValue) { this.mDigestValue = aDigestValue; }
	}
}
