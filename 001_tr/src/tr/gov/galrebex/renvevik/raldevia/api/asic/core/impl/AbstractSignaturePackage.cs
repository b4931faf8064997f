using IKVM.Attributes;
using tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl.packageinfo;
using tr.gov.galrebex.renvevik.raldevia.api.asic.model;
using tr.gov.galrebex.renvevik.raldevia.api.signature;
using tr.gov.galrebex.renvevik.raldevia.api.signature.impl;
using tr.gov.galrebex.renvevik.raldevia.api.signature.sigpackage;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.core.impl
{
	/// <summary>
	/// Base of the ASiC packages: holds the package contents (data entries, signature containers, manifests), makes
	/// new signature containers under META-INF by the package's layout, validates every container and writes the zip.
	/// Each package type and signature format says its layout, its new contents and how its containers are made.
	/// </summary>
	public abstract class AbstractSignaturePackage : java.lang.Object, SignaturePackage
	{
		protected internal Context context;
		protected internal PackageContents contents;

		protected AbstractSignaturePackage(Context aContext)
		{
			this.context = aContext;
			this.contents = this.CreateContents();
		}

		internal abstract PackageInfo GetPackageInfo();

		internal abstract PackageContents CreateContents();

		internal abstract string GetPackageIdentifier();

		/// <summary>A new, empty signature container of the package's format.</summary>
		protected internal abstract SignatureContainer createContainerImpl();

		public abstract PackageType getPackageType();

		public abstract SignatureFormat getSignatureFormat();

		public virtual Context getContext() { return this.context; }

		public virtual PackageContents getContents() { return this.contents; }

		public virtual void setContents(PackageContents aContents)
		{
			this.contents = aContents;
		}

		/// <summary>Adds a data entry (its URI is its path in the package).</summary>
		public virtual void addData(Signable aData)
		{
			this.contents.getDatas().add(aData);
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signable;>;")]
		public virtual java.util.List getDatas() { return this.contents.getDatas(); }

		/// <summary>The entry name of the next signature container: META-INF/signature(s)[nnn].p7s|xml.</summary>
		internal virtual string NextContainerName()
		{
			string suffix = this.GetPackageInfo().allowsMultipleSignatureContainers() ? java.lang.String.format("%03d", java.lang.Integer.valueOf(this.contents.getContainers().size() + 1)) : "";
			return this.getSignatureFormat() == SignatureFormat.XadesValue ? "META-INF/signatures" + suffix + ".xml" : "META-INF/signature" + suffix + ".p7s";
		}

		/// <summary>Makes a new signature container in the package; a layout with one container takes one only.</summary>
		public virtual SignatureContainer createContainer()
		{
			if (!this.GetPackageInfo().allowsMultipleSignatureContainers() && this.contents.getContainers().size() > 0)
			{
				throw new SignatureRuntimeException(new NotSupportedException(this.getPackageType().name()));
			}
			SignatureContainerEntryImpl entry = new SignatureContainerEntryImpl(this.NextContainerName(), null);
			this.contents.getContainers().add(entry);
			SignatureContainer container = this.createContainerImpl();
			entry.setContainer(container);
			if (container is SignatureContainerEx)
			{
				((SignatureContainerEx)container).setSignaturePackage(this);
			}
			return container;
		}

		[Signature("()Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/SignatureContainer;>;")]
		public virtual java.util.List getContainers()
		{
			java.util.List list = new java.util.ArrayList();
			java.util.Iterator it = this.contents.getContainers().iterator();
			while (it.hasNext())
			{
				list.add(((SignatureContainerEntry)it.next()).getContainer());
			}
			return list;
		}

		/// <summary>Validates every signature container of the package.</summary>
		public virtual PackageValidationResult verifyAll()
		{
			PackageValidationResultImpl result = new PackageValidationResultImpl();
			java.util.Iterator it = this.contents.getContainers().iterator();
			while (it.hasNext())
			{
				SignatureContainerEntry entry = (SignatureContainerEntry)it.next();
				result.put(entry, this.verifyContainer(entry));
			}
			return result;
		}

		/// <summary>The result of one container; packages add their own checks (such as the ASiC manifest's digests).</summary>
		protected internal virtual ContainerValidationResult verifyContainer(SignatureContainerEntry aEntry)
		{
			return aEntry.getContainer().verifyAll();
		}

		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void write(java.io.OutputStream aStream)
		{
			this.contents.write(aStream);
		}
	}

	/// <summary>The results of a package's containers, by container entry.</summary>
	public class PackageValidationResultImpl : java.lang.Object, PackageValidationResult
	{
		private readonly java.util.Map mResults = new java.util.LinkedHashMap();

		public virtual void put(SignatureContainerEntry aEntry, ContainerValidationResult aResult)
		{
			this.mResults.put(aEntry, aResult);
		}

		public virtual java.util.Map getAllResults() { return this.mResults; }

		/// <summary>All valid when every container is; otherwise invalid if any is invalid, else incomplete.</summary>
		public virtual PackageValidationResultType getResultType()
		{
			bool incomplete = false;
			java.util.Iterator it = this.mResults.values().iterator();
			while (it.hasNext())
			{
				ContainerValidationResultType t = ((ContainerValidationResult)it.next()).getResultType();
				if (t == ContainerValidationResultType.CONTAINS_INVALID)
				{
					return PackageValidationResultType.ContainsInvalidValue;
				}
				if (t != ContainerValidationResultType.QUALIFIED_SIGNATURES_VALID)
				{
					incomplete = true;
				}
			}
			return incomplete ? PackageValidationResultType.ContainsIncompleteValue : PackageValidationResultType.AllValidValue;
		}

		public override string toString()
		{
			return this.getResultType().name() + " " + this.mResults.size();
		}
	}
}
