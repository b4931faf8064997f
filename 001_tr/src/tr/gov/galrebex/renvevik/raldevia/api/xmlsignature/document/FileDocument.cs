using IKVM.Attributes;

namespace tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.document
{
	/// <summary>A file as octet data (detached references to local files).</summary>
	public class FileDocument : Document
	{
		private readonly java.io.File mFile;

		public FileDocument(java.io.File aFile, string aMIMEType)
			: base(aFile.getName(), aMIMEType, null)
		{
			this.mFile = aFile;
		}

		public override DataType getType() { return DataType.OctetStreamType; }

		public virtual java.io.File getFile() { return this.mFile; }

		[Throws(new string[] { "tr.gov.galrebex.renvevik.raldevia.api.xmlsignature.XMLSignatureException" })]
		public override java.io.InputStream getStream()
		{
			try
			{
				return new java.io.FileInputStream(this.mFile);
			}
			catch (java.io.IOException ex)
			{
				throw new XMLSignatureException(ex, "io.cannotRead", this.mFile.getPath());
			}
		}
	}
}
