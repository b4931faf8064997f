namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
	/// <summary>An OCSP response entry of a store: its number in the store.</summary>
	public class DepoOCSP : java.lang.Object
	{
		private java.lang.Long ocspNo;

		public virtual java.lang.Long getOCSPNo() { return ocspNo; }

		public virtual void setOCSPNo(java.lang.Long aOCSPNo) { ocspNo = aOCSPNo; }
	}
}
