/*
 * Mutable data holder: each of its three private fields is read and written only through a virtual
 * getter and setter pair, and no setter checks or converts its argument.
 */
using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
    public class DepoDizin : java.lang.Object
    {
		public virtual void  setDizinAdi(System.String aDizinAdi)
		{
			this.dizinAdi = aDizinAdi;
		}
		public virtual java.lang.Long  getDizinNo()
		{
			return dizinNo;
		}
		public virtual void  setDizinNo(java.lang.Long aDizinNo)
		{
			this.dizinNo = aDizinNo;
		}
		public virtual java.sql.Date getEklenmeTarihi()
		{
			return this.eklenmeTarihi;
		}
		public virtual System.String getDizinAdi()
		{
			return this.dizinAdi;
		}
		public virtual void  setEklenmeTarihi(java.sql.Date aEklenmeTarihi)
		{
			this.eklenmeTarihi = aEklenmeTarihi;
		}
		/// <summary>
		/// Boxed Long, so it stays null until setDizinNo is called.
		/// </summary>
		private java.lang.Long dizinNo;
		private java.sql.Date eklenmeTarihi;
		private System.String dizinAdi;
    }
}
