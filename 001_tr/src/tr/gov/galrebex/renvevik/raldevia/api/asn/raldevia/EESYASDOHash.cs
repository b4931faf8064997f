/*
 * Wraps an ESYASDOHash, a hash algorithm plus hash value, and can present it as an X.509 extension
 * under EESYAOID.SDO_HASH_OID. Its getters read straight from the wrapped object.
 */
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using EAlgorithmIdentifier = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EAlgorithmIdentifier;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using ExtensionType = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.ExtensionType;
using EExtension = tr.gov.galrebex.renvevik.raldevia.api.asn.x509.EExtension;
using ESYASDOHash = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.ESYASDOHash;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
	[System.Serializable()]
	public class EESYASDOHash:BaseASNWrapper/*<ESYASDOHash>*/, ExtensionType
	{
		public EESYASDOHash(ESYASDOHash aObject):base(aObject)
		{
		}
		
		public EESYASDOHash(byte[] aBytes):base(aBytes, new ESYASDOHash())
		{
		}
		
		
		public virtual EAlgorithmIdentifier getHashAlgorithm()
		{
			// Each call wraps the stored algorithm in a new EAlgorithmIdentifier.
			return new EAlgorithmIdentifier(((ESYASDOHash) mObject).hashAlgorithm);
		}
		
		public virtual byte[] getHashValue()
		{
			// Unlike the parameter getters, there is no null check here, so hashValue must be set.
			return ((ESYASDOHash) mObject).hashValue.value;
		}
		
		public virtual EExtension toExtension(bool aCritic)
		{
			// The flag is turned into 1 or 0 and compared with 0 again, so true gives 1 and then
			// true, and the extension's critical flag matches aCritic.
			int critic = (aCritic)?1:0;
			return new EExtension(EESYAOID.SDO_HASH_OID, (critic>0), (BaseASNWrapper) this);
		}
	}
}
