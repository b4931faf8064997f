namespace tr.gov.galrebex.renvevik.raldevia.asn.util
{
	/// <summary>Stream helpers of the ASN.1 utilities.</summary>
	public class AsnIO : java.lang.Object
	{
		/// <summary>Reads a stream to its end ("streamOku": read the stream).</summary>
		public static byte[] streamOku(java.io.InputStream aStream)
		{
			java.io.ByteArrayOutputStream output = new java.io.ByteArrayOutputStream();
			byte[] buffer = new byte[8192];
			int count;
			while ((count = aStream.read(buffer)) > 0)
			{
				output.write(buffer, 0, count);
			}
			return output.toByteArray();
		}

		/// <summary>Reads a file whole ("dosyadanOKU": read from the file).</summary>
		public static byte[] dosyadanOKU(string aDosyaAdi)
		{
			java.io.FileInputStream stream = new java.io.FileInputStream(aDosyaAdi);
			try
			{
				return streamOku(stream);
			}
			finally
			{
				stream.close();
			}
		}
	}
}
