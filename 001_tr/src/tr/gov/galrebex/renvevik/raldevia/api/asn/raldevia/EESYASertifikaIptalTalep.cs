/*
 * Wraps a RALDEVIASertifikaIptalTalep and gives typed access to its card serial number, the
 * kayitciAdi text, and its operation type. The getters read the wrapped fields directly.
 */
using System;
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using RALDEVIASertifikaIptalTalep = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIASertifikaIptalTalep;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
	
	[Serializable()]
	public class EESYASertifikaIptalTalep:BaseASNWrapper/*<RALDEVIASertifikaIptalTalep>*/
	{
		public EESYASertifikaIptalTalep(RALDEVIASertifikaIptalTalep aObject):base(aObject)
		{
		}
		
		public EESYASertifikaIptalTalep(byte[] aBytes):base(aBytes, new RALDEVIASertifikaIptalTalep())
		{
		}
		
		
		public virtual EESYASertifikaIptalTalep_kartSeriNo getSertifikaIptalTalep_kartSeriNo()
		{
			// Each call wraps the kartSeriNo field in a new EESYASertifikaIptalTalep_kartSeriNo.
			return new EESYASertifikaIptalTalep_kartSeriNo(((RALDEVIASertifikaIptalTalep) mObject).kartSeriNo);
		}
		
		public virtual System.String getKayitciAdi()
		{
			// There is no null check, so kayitciAdi must be present in the wrapped object.
			return ((RALDEVIASertifikaIptalTalep) mObject).kayitciAdi.value;
		}
		
		public virtual EESYASertifikaIptalTalep_islemTipi getIslemTipi()
		{
			// Like the card number, islemTipi is wrapped in a new object on every call.
			return new EESYASertifikaIptalTalep_islemTipi(((RALDEVIASertifikaIptalTalep) mObject).islemTipi);
		}
	}
}
