namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>A digest of a store entry: its number, the kind of entry it belongs to, the algorithm and the digest.</summary>
	public class DepoOzet : java.lang.Object
	{
		private java.lang.Long hashNo;
		private tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi ozneTipi;
		private tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi ozetTipi;
		private byte[] ozetDegeri;

		public virtual java.lang.Long getHashNo() { return hashNo; }

		public virtual void setHashNo(java.lang.Long aHashNo) { hashNo = aHashNo; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi getOzneTipi() { return ozneTipi; }

		public virtual void setOzneTipi(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzneTipi aOzneTipi) { ozneTipi = aOzneTipi; }

		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi getOzetTipi() { return ozetTipi; }

		public virtual void setOzetTipi(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.OzetTipi aOzetTipi) { ozetTipi = aOzetTipi; }

		public virtual byte[] getOzetDegeri() { return ozetDegeri; }

		public virtual void setOzetDegeri(byte[] aOzetDegeri) { ozetDegeri = aOzetDegeri; }
	}
}
