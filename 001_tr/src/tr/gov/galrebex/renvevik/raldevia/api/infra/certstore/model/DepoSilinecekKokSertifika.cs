namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>A root certificate a store update marks for deletion: its number and the certificate's encoding.</summary>
	public class DepoSilinecekKokSertifika : java.lang.Object
	{
		private java.lang.Long kokSertifikaNo;
		private byte[] value;

		public virtual java.lang.Long getKokSertifikaNo() { return kokSertifikaNo; }

		public virtual void setKokSertifikaNo(java.lang.Long aKokSertifikaNo) { kokSertifikaNo = aKokSertifikaNo; }

		public virtual byte[] getValue() { return value; }

		public virtual void setValue(byte[] aValue) { value = aValue; }
	}
}
