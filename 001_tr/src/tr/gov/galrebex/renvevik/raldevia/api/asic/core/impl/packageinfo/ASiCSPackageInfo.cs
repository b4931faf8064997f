using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
	/// <summary>The ASiC-S layout: CAdES or XAdES signatures; one data entry and one signature container.</summary>
	public class ASiCSPackageInfo : java.lang.Object, PackageInfo
	{
		public const string MIMETYPE = "application/vnd.etsi.asic-s+zip";

		public ASiCSPackageInfo() { }

		public virtual PackageType getType() { return PackageType.qpm; }

		public virtual string getMimetype() { return MIMETYPE; }

		public virtual RequirementLevel getMimetypeRequirement() { return RequirementLevel.OptionalLevel; }

		public virtual RequirementLevel getManifestRequirement() { return RequirementLevel.NotPresentLevel; }

		public virtual RequirementLevel getMetadataRequirement() { return RequirementLevel.NotPresentLevel; }

		public virtual RequirementLevel getContainerRequirement() { return RequirementLevel.NotPresentLevel; }

		public virtual bool allowsCAdES() { return true; }

		public virtual bool allowsXAdES() { return true; }

		public virtual bool allowsMultipleSignatureContainers() { return false; }
	}
}
