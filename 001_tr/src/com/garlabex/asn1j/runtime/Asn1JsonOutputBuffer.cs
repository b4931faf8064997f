namespace com.garlabex.asn1j.runtime
{
	/// <summary>
	/// This class provides a JSON output buffer.
	/// </summary>
	public class Asn1JsonOutputBuffer : Asn1JsonOutputStream
	{
		/// <summary>
		/// Kept as well as the writer so getBytes can reach the encoded bytes.
		/// </summary>
		private java.io.ByteArrayOutputStream byteStream;

		public static void InitializeStatics()
		{
		}

		/// <summary>
		/// Instantiate an empty output buffer.
		/// </summary>
		public Asn1JsonOutputBuffer()
			: this(new java.io.ByteArrayOutputStream(), "UTF-8")
		{
		}

		/// <summary>
		/// Return the encoded bytes currently in the output buffer.
		/// </summary>
		/// 
		/// <returns>
		/// A byte array containing the encoded bytes in the output buffer.
		/// </returns>
		public virtual byte[] getBytes()
		{
			// Returns a copy of the bytes written so far; characters still held by the writer are
			// only included once they have been flushed.
			return byteStream.toByteArray();
		}

		/// <summary>
		/// This constructor is used by the constructors that create
		/// a buffer.
		/// </summary>
		private Asn1JsonOutputBuffer(java.io.ByteArrayOutputStream stream, string encoding)
			: base(CreateWriter(stream, encoding))
		{
			byteStream = stream;
		}

		/// <summary>
		/// This method creates a writer with the given encoding
		/// on top of the given byte stream.
		/// </summary>
		private static java.io.OutputStreamWriter CreateWriter(java.io.ByteArrayOutputStream stream, string encoding)
		{
			try
			{
				// UTF-8 is always available, so the default constructor does not reach the failure
				// path.
				return new java.io.OutputStreamWriter(stream, encoding);
			}
			catch (java.io.UnsupportedEncodingException)
			{
			}
			string message = new java.lang.StringBuffer().append("unsupported encoding exception: ").append(encoding)
				.toString();
			throw new java.lang.RuntimeException(message);
		}
	}
}
