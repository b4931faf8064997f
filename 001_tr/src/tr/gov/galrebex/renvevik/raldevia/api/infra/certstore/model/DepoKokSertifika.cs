namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>A root (trusted) certificate entry of a store: its number in the store and the certificate's encoding.</summary>
	public class DepoKokSertifika : java.lang.Object
	{
		private java.lang.Long kokSertifikaNo;
		private byte[] value;
		private tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi kokGuvenSeviyesi;

		public virtual java.lang.Long getKokSertifikaNo() { return kokSertifikaNo; }

		public virtual void setKokSertifikaNo(java.lang.Long aKokSertifikaNo) { kokSertifikaNo = aKokSertifikaNo; }

		/// <summary>The DER encoding of the certificate.</summary>
		public virtual byte[] getValue() { return value; }

		public virtual void setValue(byte[] aValue) { value = aValue; }

		/// <summary>The trust level of the root.</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi getKokGuvenSeviyesi() { return kokGuvenSeviyesi; }

		public virtual void setKokGuvenSeviyesi(tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.db.cekirdek.yardimci.GuvenlikSeviyesi aKokGuvenSeviyesi) { kokGuvenSeviyesi = aKokGuvenSeviyesi; }
	}
}
