using tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl
{
	/// <summary>ASiC-S with a CAdES signature: one data entry and META-INF/signature.p7s, a detached signature over it.</summary>
	public class ASiCSCAdESPackage : AbstractSignaturePackage
	{
		internal static PackageInfo DefaultPackageInfo = new ASiCSPackageInfo();

		public ASiCSCAdESPackage(Context context) : base(context)
		{
		}

		internal override PackageInfo GetPackageInfo() { return DefaultPackageInfo; }

		internal override PackageContents CreateContents()
		{
			PackageContents packageContents = new PackageContents();
			packageContents.setMimetype(ASiCSPackageInfo.MIMETYPE);
			return packageContents;
		}

		/// <summary>A read package: the signature's detached data is the package's data entry.</summary>
		public override void setContents(PackageContents packageContents)
		{
			base.setContents(packageContents);
			if (contents.getDatas().size() != 1 || contents.getContainers().size() != 1)
			{
				throw new SignatureRuntimeException(new SignatureException(getPackageType().name() + ": " + contents.getDatas().size() + " data, " + contents.getContainers().size() + " signatures"));
			}
			Signable deferred = ((SignatureContainerEntry)contents.getContainers().get(0)).getContainer().getContext().getData();
			if (deferred is DeferredSignable)
			{
				((DeferredSignable)deferred).setSignable((Signable)contents.getDatas().get(0));
			}
		}

		/// <summary>The data entry is to be added before the container is made: it is the signature's detached data.</summary>
		protected internal override SignatureContainer createContainerImpl()
		{
			Context c = context.clone();
			c.setData(contents.getDatas().isEmpty() ? null : (Signable)contents.getDatas().get(0));
			return SignatureFactory.createContainer(SignatureFormat.CadesValue, c);
		}

		internal override string GetPackageIdentifier() { return getPackageType().name() + "-" + getSignatureFormat().name(); }

		public override PackageType getPackageType() { return PackageType.qpm; }

		public override SignatureFormat getSignatureFormat() { return SignatureFormat.CadesValue; }
	}
}
