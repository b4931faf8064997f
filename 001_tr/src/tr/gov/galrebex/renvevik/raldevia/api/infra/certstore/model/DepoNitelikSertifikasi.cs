/*
 * Mutable data holder for two Long numbers, a byte array and a String. Each value is set and read
 * through a virtual accessor pair that stores its argument unchanged, null included.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
    public class DepoNitelikSertifikasi : java.lang.Object
    {
		public virtual void  setHolderDNName(System.String aHolderDNName)
		{
			holderDnName = aHolderDNName;
		}
		/// <summary>
		/// Keeps the caller's array reference itself, so changes the caller later makes to that
		/// array show through getValue.
		/// </summary>
		public virtual void  setValue(byte[] aValue)
		{
			this.value = aValue;
		}
		public virtual void  setSertifikaNo(java.lang.Long aSertifikaNo)
		{
			this.sertifikaNo = aSertifikaNo;
		}
		public virtual void  setNitelikSertifikaNo(java.lang.Long aNitelikSertifikaNo)
		{
			this.nitelikSertifikaNo = aNitelikSertifikaNo;
		}
		public virtual java.lang.Long getNitelikSertifikaNo()
		{
			return nitelikSertifikaNo;
		}
		public virtual java.lang.Long getSertifikaNo()
		{
			return this.sertifikaNo;
		}
		public virtual byte[] getValue()
		{
			return this.value;
		}
		public virtual System.String getHolderDNName()
		{
			return holderDnName;
		}
        private java.lang.Long nitelikSertifikaNo;
        private java.lang.Long sertifikaNo;
        private byte[] value;
        private System.String holderDnName;
    }
}
