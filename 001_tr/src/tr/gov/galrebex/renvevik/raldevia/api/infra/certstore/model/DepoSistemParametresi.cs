using System;

namespace tr.gov.galrebex.renvevik.raldevia.api.infra.certstore.model
{
    public class DepoSistemParametresi : java.lang.Object
    {
		/// <returns> Returns the value.
		/// </returns>
		public virtual System.Object getParamDegeri()
		{
			return this.paramDegeri;
		}
		/// <returns> Returns the name.
		/// </returns>
		public virtual System.String getParamAdi()
		{
			return this.paramAdi;
		}
		/// <param name="aParamAdi">Parametre Adi (Key)
		/// </param>
		public virtual void  setParamAdi(System.String aParamAdi)
		{
			this.paramAdi = aParamAdi;
		}
		/// <param name="aParamDegeri">Parametre Degeri (Value)
		/// </param>
		public virtual void  setParamDegeri(System.Object aParamDegeri)
		{
			this.paramDegeri = aParamDegeri;
		}
        private System.String paramAdi;
		/// <summary>
		/// Values are untyped, so callers must cast the result of getParamDegeri.
		/// </summary>
		private System.Object paramDegeri;
		/// <summary>
		/// The property below reads this field on every call, so any assignment within the assembly
		/// changes the key name callers get.
		/// </summary>
		internal static System.String ParamDepoParolaValue = "DEPO_PAROLA";
		public static System.String PARAM_DEPO_PAROLA
		{
			get
			{
				return ParamDepoParolaValue;
			}
		}
    }
}
