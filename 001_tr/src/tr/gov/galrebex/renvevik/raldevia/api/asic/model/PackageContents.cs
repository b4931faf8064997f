using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.asic.model
{
	/// <summary>
	/// What an ASiC package holds: its mimetype, the signed data entries, the signature containers (META-INF/*signatures*)
	/// and the ASiC manifests, and the zip it was read from.
	/// </summary>
	public class PackageContents : java.lang.Object
	{
		private string mMimetype;
		private java.io.File mInputFile;
		private java.util.zip.ZipFile mZipFile;
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/Signable;>;")]
		private readonly java.util.List mDatas = new java.util.ArrayList();
		[Signature("Ljava/util/List<Ltr/gov/galrebex/renvevik/raldevia/api/signature/sigpackage/SignatureContainerEntry;>;")]
		private readonly java.util.List mContainers = new java.util.ArrayList();
		private readonly java.util.List mAsicManifests = new java.util.ArrayList();

		public virtual string getMimetype() { return this.mMimetype; }
		public virtual void setMimetype(string aMimetype) { this.mMimetype = aMimetype; }
		public virtual java.io.File getInputFile() { return this.mInputFile; }
		public virtual void setInputFile(java.io.File aFile) { this.mInputFile = aFile; }
		public virtual java.util.zip.ZipFile getZipFile() { return this.mZipFile; }
		public virtual void setZipFile(java.util.zip.ZipFile aZipFile) { this.mZipFile = aZipFile; }

		/// <summary>The signed data entries (Signable).</summary>
		public virtual java.util.List getDatas() { return this.mDatas; }

		/// <summary>The signature containers (SignatureContainerEntry).</summary>
		public virtual java.util.List getContainers() { return this.mContainers; }

		public virtual java.util.List getAsicManifests() { return this.mAsicManifests; }

		/// <summary>The data entry of the name (its path in the package), or null.</summary>
		public virtual tr.gov.galrebex.renvevik.raldevia.api.signature.Signable getData(string aName)
		{
			java.util.Iterator it = this.mDatas.iterator();
			while (it.hasNext())
			{
				tr.gov.galrebex.renvevik.raldevia.api.signature.Signable s = (tr.gov.galrebex.renvevik.raldevia.api.signature.Signable)it.next();
				if (aName != null && aName.Equals(s.getURI()))
				{
					return s;
				}
			}
			return null;
		}
	}
}
