/*
 * Wraps the ASN.1 list of RALDEVIAParametre items and exposes it as wrapped parameters or as a
 * name-to-value map. The list can come from an existing object, from encoded bytes, or from an
 * array of EESYAParametre. getAsMap depends on getRaldeviaParametres, which wraps the elements
 * again on each call.
 */
using com.garlabex.asn1j.runtime;
using tr.gov.galrebex.renvevik.raldevia.api.common;
using BaseASNWrapper = tr.gov.galrebex.renvevik.raldevia.api.asn.BaseASNWrapper;
using RALDEVIAParametre = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAParametre;
using RALDEVIAParametreleri = tr.gov.galrebex.renvevik.raldevia.asn.raldevia.RALDEVIAParametreleri;
using HashMap = java.util.HashMap;
using Map = java.util.Map;

namespace tr.gov.galrebex.renvevik.raldevia.api.asn.raldevia
{
	[System.Serializable()]
	public class EESYAParametreleri:BaseASNWrapper/*<RALDEVIAParametreleri>*/
	{
		public EESYAParametreleri(RALDEVIAParametreleri aObject):base(aObject)
		{
		}
		
		public virtual EESYAParametre[] getRaldeviaParametres()
		{
			// Each raw element is wrapped as an EESYAParametre in a new array, so changes to that
			// array do not alter the stored elements.
			return (EESYAParametre[]) wrapArray(((RALDEVIAParametreleri) mObject).elements, typeof(EESYAParametre));
		}

		public EESYAParametreleri(byte[] aBytes):base(aBytes, new RALDEVIAParametreleri())
		{
		}
		
		/// <summary>
		/// Unwraps each EESYAParametre into its raw RALDEVIAParametre and stores that array as the
		/// list's elements.
		/// </summary>
		public EESYAParametreleri(EESYAParametre[] raldeviaParametres):base(new RALDEVIAParametreleri())
		{
			((RALDEVIAParametreleri) mObject).elements = (RALDEVIAParametre[]) unwrapArray(raldeviaParametres);
		}
		
		public virtual Map getAsMap()
		{
			Map out_Renamed = new HashMap();
			EESYAParametre[] parametres = getRaldeviaParametres();
			EESYAParametre[] arrayOfEESYAParametre = parametres;
			// An empty list gives j = 0, so the loop does not run and an empty map is returned.
			int j = parametres.Length;
			for (int i = 0; i < j; i++)
			{
				EESYAParametre parametre = arrayOfEESYAParametre[i];
				// HashMap keeps one value per key, so when two parameters share a name the later
				// one wins; a parameter without a name is stored under a null key.
				out_Renamed.put(parametre.getParamName(), parametre.getParamValue());
			}
			return out_Renamed;
		}
	}
}
