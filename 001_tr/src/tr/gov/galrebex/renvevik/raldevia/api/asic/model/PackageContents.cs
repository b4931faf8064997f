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

		private Manifest mManifest;
		private OCFMetadata mMetadata;
		private ContainerInfo mContainerInfo;

		public virtual Manifest getManifest() { return this.mManifest; }
		public virtual void setManifest(Manifest aManifest) { this.mManifest = aManifest; }
		public virtual OCFMetadata getMetadata() { return this.mMetadata; }
		public virtual void setMetadata(OCFMetadata aMetadata) { this.mMetadata = aMetadata; }
		public virtual ContainerInfo getContainerInfo() { return this.mContainerInfo; }
		public virtual void setContainerInfo(ContainerInfo aContainerInfo) { this.mContainerInfo = aContainerInfo; }

		/// <summary>
		/// Writes the package as a zip: the mimetype first and uncompressed, then the data entries, the signature
		/// containers, the ASiC manifests and the META-INF documents that have a name. The stream is left open.
		/// </summary>
		[Throws("tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException")]
		public virtual void write(java.io.OutputStream aStream)
		{
			try
			{
				java.util.zip.ZipOutputStream zip = new java.util.zip.ZipOutputStream(aStream);
				if (this.mMimetype != null)
				{
					java.util.zip.ZipEntry entry = new java.util.zip.ZipEntry("mimetype");
					entry.setMethod(java.util.zip.ZipEntry.STORED);
					zip.putNextEntry(entry);
					byte[] b = System.Text.Encoding.ASCII.GetBytes(this.mMimetype);
					zip.write(b, 0, b.Length);
					zip.closeEntry();
				}
				java.util.Iterator it = this.mDatas.iterator();
				while (it.hasNext())
				{
					tr.gov.galrebex.renvevik.raldevia.api.signature.Signable data = (tr.gov.galrebex.renvevik.raldevia.api.signature.Signable)it.next();
					zip.putNextEntry(new java.util.zip.ZipEntry(data.getURI()));
					byte[] b = tr.gov.galrebex.renvevik.raldevia.api.common.util.StreamUtil.readAll(data.getContent());
					zip.write(b, 0, b.Length);
					zip.closeEntry();
				}
				java.util.List documents = new java.util.ArrayList();
				documents.addAll(this.mContainers);
				documents.addAll(this.mAsicManifests);
				documents.add(this.mManifest);
				documents.add(this.mMetadata);
				documents.add(this.mContainerInfo);
				it = documents.iterator();
				while (it.hasNext())
				{
					ASiCDocument document = (ASiCDocument)it.next();
					if (document == null || document.getASiCDocumentName() == null)
					{
						continue;
					}
					zip.putNextEntry(new java.util.zip.ZipEntry(document.getASiCDocumentName()));
					java.io.ByteArrayOutputStream bytes = new java.io.ByteArrayOutputStream();
					document.write(bytes);
					byte[] b = bytes.toByteArray();
					zip.write(b, 0, b.Length);
					zip.closeEntry();
				}
				zip.finish();
			}
			catch (tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException)
			{
				throw;
			}
			catch (System.Exception ex)
			{
				throw new tr.gov.galrebex.renvevik.raldevia.api.signature.SignatureException(ex);
			}
		}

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
