using tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.asicmanifest;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model.signatures;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl
{
	/// <summary>
	/// ASiC-E with CAdES signatures: each META-INF/signature*.p7s is a detached signature over its own ASiC manifest
	/// (META-INF/ASiCManifest*.xml), which lists the data entries it covers with their digests.
	/// </summary>
	public class ASiCECAdESPackage : AbstractSignaturePackage
	{
		internal static PackageInfo DefaultPackageInfo = new ASiCEPackageInfo();

		public ASiCECAdESPackage(Context context) : base(context)
		{
		}

		internal override PackageInfo GetPackageInfo() { return DefaultPackageInfo; }

		internal override PackageContents CreateContents()
		{
			PackageContents packageContents = new PackageContents();
			packageContents.setMimetype(ASiCEPackageInfo.MIMETYPE);
			return packageContents;
		}

		/// <summary>The ASiC manifest whose signature reference names the container entry, or null.</summary>
		public virtual ASiCManifest getManifest(SignatureContainerEntry aEntry)
		{
			java.util.Iterator it = contents.getAsicManifests().iterator();
			while (it.hasNext())
			{
				ASiCManifest manifest = (ASiCManifest)it.next();
				if (manifest.getSignatureReference() != null && java.lang.String.instancehelper_equals(aEntry.getASiCDocumentName(), manifest.getSignatureReference().getUri()))
				{
					return manifest;
				}
			}
			return null;
		}

		/// <summary>A read package: each signature's detached data is the manifest that names it.</summary>
		public override void setContents(PackageContents packageContents)
		{
			base.setContents(packageContents);
			java.util.Iterator it = contents.getContainers().iterator();
			while (it.hasNext())
			{
				SignatureContainerEntry entry = (SignatureContainerEntry)it.next();
				Signable deferred = entry.getContainer().getContext().getData();
				if (deferred is DeferredSignable)
				{
					((DeferredSignable)deferred).setSignable(this.getManifest(entry));
				}
			}
		}

		/// <summary>
		/// The new container signs a new ASiC manifest over the data entries added so far (SHA-256 digests), named
		/// after the container entry.
		/// </summary>
		protected internal override SignatureContainer createContainerImpl()
		{
			SignatureContainerEntry entry = (SignatureContainerEntry)contents.getContainers().get(contents.getContainers().size() - 1);
			string name = entry.getASiCDocumentName();
			ASiCManifest manifest = new ASiCManifest();
			manifest.setASiCDocumentName("META-INF/ASiCManifest" + name.Substring("META-INF/signature".Length, name.Length - "META-INF/signature".Length - ".p7s".Length) + ".xml");
			manifest.setSignatureReference(new SigReference(name, "application/x-pkcs7-signature"));
			try
			{
				java.util.Iterator it = contents.getDatas().iterator();
				while (it.hasNext())
				{
					manifest.addDataObjectReference((Signable)it.next(), tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.DigestMethod.SHA_256);
				}
			}
			catch (SignatureException ex)
			{
				throw new SignatureRuntimeException(ex);
			}
			contents.getAsicManifests().add(manifest);
			Context c = context.clone();
			c.setData(manifest);
			return SignatureFactory.createContainer(SignatureFormat.CadesValue, c);
		}

		/// <summary>Besides the signatures, the data entries must match the digests of the manifest they are signed through.</summary>
		protected internal override ContainerValidationResult verifyContainer(SignatureContainerEntry aEntry)
		{
			ContainerValidationResult result = base.verifyContainer(aEntry);
			ASiCManifest manifest = this.getManifest(aEntry);
			if (manifest != null && !this.DigestsMatch(manifest) && result is ContainerValidationResultImpl)
			{
				java.util.Iterator it = aEntry.getContainer().getSignatures().iterator();
				while (it.hasNext())
				{
					((ContainerValidationResultImpl)result).addResult((Signature)it.next(), new AsicSignatureValidationResult(this, manifest));
				}
			}
			return result;
		}

		private bool DigestsMatch(ASiCManifest aManifest)
		{
			java.util.Iterator it = aManifest.getDataObjectReferences().iterator();
			while (it.hasNext())
			{
				DataObjectReference reference = (DataObjectReference)it.next();
				Signable data = contents.getData(reference.getUri());
				try
				{
					if (data == null || reference.getDigestMethod() == null || !java.util.Arrays.equals(reference.getDigestValue(), data.getDigest(reference.getDigestMethod().getAlgorithm())))
					{
						return false;
					}
				}
				catch (SignatureException)
				{
					return false;
				}
			}
			return true;
		}

		internal override string GetPackageIdentifier() { return getPackageType().name() + "-" + getSignatureFormat().name(); }

		public override PackageType getPackageType() { return PackageType.qpn; }

		public override SignatureFormat getSignatureFormat() { return SignatureFormat.CadesValue; }
	}
}
