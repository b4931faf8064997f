using tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl
{
	/// <summary>ASiC-E with XAdES signatures: any number of data entries and META-INF/signatures*.xml documents whose references name them.</summary>
	public class ASiCEXAdESPackage : AbstractSignaturePackage
	{
		internal static PackageInfo DefaultPackageInfo = new ASiCEPackageInfo();

		public ASiCEXAdESPackage(Context context) : base(context)
		{
		}

		internal override PackageInfo GetPackageInfo() { return DefaultPackageInfo; }

		internal override PackageContents CreateContents()
		{
			PackageContents packageContents = new PackageContents();
			packageContents.setMimetype(ASiCEPackageInfo.MIMETYPE);
			return packageContents;
		}

		protected internal override SignatureContainer createContainerImpl()
		{
			return new ASiCSignatures(context, contents);
		}

		internal override string GetPackageIdentifier() { return getPackageType().name() + "-" + getSignatureFormat().name(); }

		public override PackageType getPackageType() { return PackageType.qpn; }

		public override SignatureFormat getSignatureFormat() { return SignatureFormat.XadesValue; }
	}
}
