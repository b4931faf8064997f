namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.template
{
	/// <summary>What to look for among a store's OCSP responses; a field left null is not looked at.</summary>
	public class OCSPSearchTemplate : java.lang.Object
	{
		private java.util.Date producedAt;
		private java.util.Date producedAtAfter;
		private java.util.Date producedAtBefore;
		private tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi hashType;
		private byte[] hash;
		private byte[] ocspResponderID;

		public virtual java.util.Date getProducedAt() { return producedAt; }

		public virtual void setProducedAt(java.util.Date aProducedAt) { producedAt = aProducedAt; }

		public virtual java.util.Date getProducedAtAfter() { return producedAtAfter; }

		public virtual void setProducedAtAfter(java.util.Date aProducedAtAfter) { producedAtAfter = aProducedAtAfter; }

		public virtual java.util.Date getProducedAtBefore() { return producedAtBefore; }

		public virtual void setProducedAtBefore(java.util.Date aProducedAtBefore) { producedAtBefore = aProducedAtBefore; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi getHashType() { return hashType; }

		public virtual void setHashType(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi aHashType) { hashType = aHashType; }

		public virtual byte[] getHash() { return hash; }

		public virtual void setHash(byte[] aHash) { hash = aHash; }

		public virtual byte[] getOCSPResponderID() { return ocspResponderID; }

		public virtual void setOCSPResponderID(byte[] aOCSPResponderID) { ocspResponderID = aOCSPResponderID; }
	}
}
