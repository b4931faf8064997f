namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template
{
	/// <summary>What to look for among a store's CRLs; a field left null is not looked at.</summary>
	public class CRLSearchTemplate : java.lang.Object
	{
		private byte[] issuer;
		private java.util.Date validAt;
		private java.util.Date publishedAfter;
		private java.util.Date publishedBefore;
		private tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi hashType;
		private byte[] hash;
		private byte[] silNumber;

		public virtual byte[] getIssuer() { return issuer; }

		public virtual void setIssuer(byte[] aIssuer) { issuer = aIssuer; }

		public virtual java.util.Date getValidAt() { return validAt; }

		public virtual void setValidAt(java.util.Date aValidAt) { validAt = aValidAt; }

		public virtual java.util.Date getPublishedAfter() { return publishedAfter; }

		public virtual void setPublishedAfter(java.util.Date aPublishedAfter) { publishedAfter = aPublishedAfter; }

		public virtual java.util.Date getPublishedBefore() { return publishedBefore; }

		public virtual void setPublishedBefore(java.util.Date aPublishedBefore) { publishedBefore = aPublishedBefore; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi getHashType() { return hashType; }

		public virtual void setHashType(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi aHashType) { hashType = aHashType; }

		public virtual byte[] getHash() { return hash; }

		public virtual void setHash(byte[] aHash) { hash = aHash; }

		public virtual byte[] getSILNumber() { return silNumber; }

		public virtual void setSILNumber(byte[] aSILNumber) { silNumber = aSILNumber; }
	}
}
