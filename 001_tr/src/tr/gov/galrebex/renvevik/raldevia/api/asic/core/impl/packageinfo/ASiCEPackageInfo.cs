using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo
{
	/// <summary>The ASiC-E layout: CAdES or XAdES signatures; any number of signature containers, each CAdES one with its ASiC manifest.</summary>
	public class ASiCEPackageInfo : java.lang.Object, PackageInfo
	{
		public const string MIMETYPE = "application/vnd.etsi.asic-e+zip";

		public ASiCEPackageInfo() { }

		public virtual PackageType getType() { return PackageType.qpn; }

		public virtual string getMimetype() { return MIMETYPE; }

		public virtual RequirementLevel getMimetypeRequirement() { return RequirementLevel.OptionalLevel; }

		public virtual RequirementLevel getManifestRequirement() { return RequirementLevel.OptionalLevel; }

		public virtual RequirementLevel getMetadataRequirement() { return RequirementLevel.OptionalLevel; }

		public virtual RequirementLevel getContainerRequirement() { return RequirementLevel.OptionalLevel; }

		public virtual bool allowsCAdES() { return true; }

		public virtual bool allowsXAdES() { return true; }

		public virtual bool allowsMultipleSignatureContainers() { return true; }
	}
}
