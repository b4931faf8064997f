namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>A certificate entry of a store: its number in the store, the certificate's encoding and, for the store's own keys, the private key encrypted with the store password.</summary>
	public class DepoSertifika : java.lang.Object
	{
		private java.lang.Long sertifikaNo;
		private byte[] value;
		private byte[] privateKey;

		public virtual java.lang.Long getSertifikaNo() { return sertifikaNo; }

		public virtual void setSertifikaNo(java.lang.Long aSertifikaNo) { sertifikaNo = aSertifikaNo; }

		public virtual byte[] getValue() { return value; }

		public virtual void setValue(byte[] aValue) { value = aValue; }

		public virtual byte[] getPrivateKey() { return privateKey; }

		public virtual void setPrivateKey(byte[] aPrivateKey) { privateKey = aPrivateKey; }
	}
}
