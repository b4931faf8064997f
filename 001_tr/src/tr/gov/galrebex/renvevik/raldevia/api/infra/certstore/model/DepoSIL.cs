namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>A CRL entry of a store: its number in the store and the CRL's encoding.</summary>
	public class DepoSIL : java.lang.Object
	{
		private java.lang.Long silNo;
		private byte[] value;

		public virtual java.lang.Long getSILNo() { return silNo; }

		public virtual void setSILNo(java.lang.Long aSILNo) { silNo = aSILNo; }

		public virtual byte[] getValue() { return value; }

		public virtual void setValue(byte[] aValue) { value = aValue; }
	}
}
