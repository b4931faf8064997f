using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
	/// <summary>The rules of one package layout: its mimetype, which of the META-INF parts it needs, which signature formats it
	/// takes, and whether it may hold more than one signature container.</summary>
	public interface PackageInfo
	{
		PackageType getType();

		string getMimetype();

		RequirementLevel getMimetypeRequirement();

		RequirementLevel getManifestRequirement();

		RequirementLevel getMetadataRequirement();

		RequirementLevel getContainerRequirement();

		bool allowsCAdES();

		bool allowsXAdES();

		bool allowsMultipleSignatureContainers();
	}
}
