/*
 * Reports through isCritical whether an ASiC manifest extension is flagged critical.
 */
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest;


namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest
{
	public interface Extension
	{
		bool isCritical();
	}
}
