// Stand-in for iText 5's PdfReader, PdfStamper, PdfSignatureAppearance, AcroFields, RandomAccessFileOrArray, Image, Rectangle and ExceptionConverter, over iTextSharp.LGPLv2.Core.
using N = iTextSharp.text.pdf;

namespace com.itextpdf.text
{
	/// <summary>Wraps a checked exception into an unchecked one.</summary>
	public class ExceptionConverter : java.lang.RuntimeException
	{
		public ExceptionConverter(System.Exception aCause) : base(aCause)
		{
		}
	}

	public class Rectangle : java.lang.Object
	{
		internal readonly iTextSharp.text.Rectangle native;

		public Rectangle(float llx, float lly, float urx, float ury)
		{
			this.native = new iTextSharp.text.Rectangle(llx, lly, urx, ury);
		}
	}

	public class Image : java.lang.Object
	{
		internal readonly iTextSharp.text.Image native;

		private Image(iTextSharp.text.Image aNative)
		{
			this.native = aNative;
		}

		public static Image getInstance(byte[] aImage)
		{
			return new Image(iTextSharp.text.Image.GetInstance(aImage));
		}

		public static Image getInstance(java.net.URL aImage)
		{
			java.io.InputStream s = aImage.openStream();
			try
			{
				java.io.ByteArrayOutputStream os = new java.io.ByteArrayOutputStream();
				byte[] buffer = new byte[8192];
				int n;
				while ((n = s.read(buffer, 0, buffer.Length)) > 0)
				{
					os.write(buffer, 0, n);
				}
				return getInstance(os.toByteArray());
			}
			finally
			{
				s.close();
			}
		}
	}
}

namespace com.itextpdf.text.pdf
{
	/// <summary>The bytes of a PDF, read at given positions.</summary>
	public class RandomAccessFileOrArray : java.lang.Object
	{
		private readonly byte[] mBytes;

		internal RandomAccessFileOrArray(byte[] aBytes)
		{
			this.mBytes = aBytes;
		}

		public virtual com.itextpdf.text.io.RandomAccessSource createSourceView()
		{
			return new com.itextpdf.text.io.ArrayRandomAccessSource(this.mBytes);
		}
	}

	public class PdfReader : java.lang.Object
	{
		internal readonly N.PdfReader native;
		private readonly byte[] mBytes;

		public PdfReader(java.io.InputStream aStream)
		{
			this.mBytes = ReadAll(aStream);
			this.native = new N.PdfReader(this.mBytes);
		}

		public PdfReader(string aPath)
		{
			this.mBytes = System.IO.File.ReadAllBytes(aPath);
			this.native = new N.PdfReader(this.mBytes);
		}

		public PdfReader(byte[] aBytes)
		{
			this.mBytes = aBytes;
			this.native = new N.PdfReader(aBytes);
		}

		private static byte[] ReadAll(java.io.InputStream aStream)
		{
			java.io.ByteArrayOutputStream os = new java.io.ByteArrayOutputStream();
			byte[] buffer = new byte[8192];
			int n;
			while ((n = aStream.read(buffer, 0, buffer.Length)) > 0)
			{
				os.write(buffer, 0, n);
			}
			return os.toByteArray();
		}

		public virtual AcroFields getAcroFields()
		{
			return new AcroFields(this.native.AcroFields);
		}

		/// <summary>The document as read (the bytes the reader was made from).</summary>
		internal byte[] OriginalBytes { get { return this.mBytes; } }

		public virtual RandomAccessFileOrArray getSafeFile()
		{
			return new RandomAccessFileOrArray(this.mBytes);
		}

		public virtual PdfDictionary getCatalog()
		{
			return new PdfDictionary(this.native.Catalog);
		}

		public virtual int getNumberOfPages()
		{
			return this.native.NumberOfPages;
		}

		public virtual void close()
		{
			this.native.Close();
		}

		/// <summary>The decoded bytes of a stream of a read document.</summary>
		public static byte[] getStreamBytes(PRStream aStream)
		{
			return N.PdfReader.GetStreamBytes((N.PrStream)aStream.native);
		}
	}

	public class AcroFields : java.lang.Object
	{
		internal readonly N.AcroFields native;

		internal AcroFields(N.AcroFields aNative)
		{
			this.native = aNative;
		}

		/// <summary>The names of the signed signature fields, in signing order.</summary>
		public virtual java.util.ArrayList getSignatureNames()
		{
			java.util.ArrayList names = new java.util.ArrayList();
			foreach (string name in this.native.GetSignatureNames())
			{
				names.add(name);
			}
			return names;
		}

		public virtual PdfDictionary getSignatureDictionary(string aName)
		{
			N.PdfDictionary d = this.native.GetSignatureDictionary(aName);
			return d == null ? null : new PdfDictionary(d);
		}

		/// <summary>Takes the signature field away (the underlying library has no clearing of a field's value alone).</summary>
		public virtual bool clearSignatureField(string aName)
		{
			return this.native.RemoveField(aName);
		}
	}

	public class PdfSignatureAppearance : java.lang.Object
	{
		internal readonly N.PdfSignatureAppearance native;
		internal readonly PdfStamper stamper;

		internal PdfSignatureAppearance(N.PdfSignatureAppearance aNative, PdfStamper aStamper)
		{
			this.native = aNative;
			this.stamper = aStamper;
		}

		public virtual void setImage(com.itextpdf.text.Image aImage)
		{
			this.native.Image = aImage == null ? null : aImage.native;
		}

		public virtual void setVisibleSignature(com.itextpdf.text.Rectangle aRectangle, int aPage, string aFieldName)
		{
			this.native.SetVisibleSignature(aRectangle.native, aPage, aFieldName);
		}

		public virtual void setLocation(string aLocation)
		{
			this.native.Location = aLocation;
		}

		public virtual void setLayer2Text(string aText)
		{
			this.native.Layer2Text = aText;
		}

		public virtual string getFieldName()
		{
			return this.native.FieldName;
		}

		/// <summary>Where the signed document goes, when the stamper was made with a temporary file.</summary>
		internal java.io.File tempFile;

		/// <summary>The stream the signed document is written to, closed once the signature is in.</summary>
		internal System.IO.Stream output;

		/// <summary>The file the signed document is written to (when the stamper was made with a temporary file).</summary>
		public virtual java.io.File getTempFile()
		{
			return this.tempFile;
		}

		/// <summary>Closes the output after the document was written (the library leaves that to its caller).</summary>
		internal void finish()
		{
			if (this.output != null)
			{
				try
				{
					this.output.Flush();
				}
				catch (System.ObjectDisposedException)
				{
				}
				this.output.Dispose();
				this.output = null;
			}
		}
	}

	public class PdfStamper : java.lang.Object
	{
		internal readonly N.PdfStamper native;
		internal readonly PdfReader reader;
		private PdfSignatureAppearance mAppearance;
		private System.IO.Stream mOutput;

		private PdfStamper(N.PdfStamper aNative, PdfReader aReader)
		{
			this.native = aNative;
			this.reader = aReader;
		}

		/// <summary>A stamper that writes to the stream; append: as an incremental update.</summary>
		public PdfStamper(PdfReader aReader, java.io.OutputStream aOutput, char aPdfVersion, bool aAppend)
		{
			this.reader = aReader;
			this.mOutput = aOutput.asStream();
			this.native = new N.PdfStamper(aReader.native, this.mOutput, aPdfVersion, aAppend);
		}

		/// <summary>A stamper for a signature; with no output stream the document goes to the temporary file.</summary>
		public static PdfStamper createSignature(PdfReader aReader, java.io.OutputStream aOutput, char aPdfVersion, java.io.File aTempFile, bool aAppend)
		{
			// The document is kept in memory until signed and then written to the output (the temporary file when no
			// output is given): the library reading its own temporary file back while still writing it fails on Mono.
			System.IO.Stream os = aOutput != null ? aOutput.asStream() : new System.IO.FileStream(aTempFile.getAbsolutePath(), System.IO.FileMode.Create, System.IO.FileAccess.Write);
			PdfStamper stamper = new PdfStamper(N.PdfStamper.CreateSignature(aReader.native, os, aPdfVersion, null, aAppend), aReader);
			PdfSignatureAppearance appearance = stamper.getSignatureAppearance();
			appearance.tempFile = aTempFile;
			appearance.output = os;
			return stamper;
		}

		public virtual PdfSignatureAppearance getSignatureAppearance()
		{
			if (this.mAppearance == null)
			{
				this.mAppearance = new PdfSignatureAppearance(this.native.SignatureAppearance, this);
			}
			return this.mAppearance;
		}

		public virtual AcroFields getAcroFields()
		{
			return new AcroFields(this.native.AcroFields);
		}

		public virtual com.itextpdf.text.pdf.security.LtvVerification getLtvVerification()
		{
			return new com.itextpdf.text.pdf.security.LtvVerification(this);
		}

		public virtual void close()
		{
			this.native.Close();
			if (this.mOutput != null)
			{
				// the library may have closed the stream already
				try
				{
					this.mOutput.Flush();
					this.mOutput.Dispose();
				}
				catch (System.ObjectDisposedException)
				{
				}
				catch (java.io.IOException)
				{
				}
			}
		}
	}
}

namespace com.itextpdf.text.io
{
	/// <summary>Bytes read at given positions.</summary>
	public interface RandomAccessSource
	{
		/// <summary>One byte (0..255) at the position, or -1 past the end.</summary>
		int get(long aPosition);

		/// <summary>Up to aLength bytes at the position; the count read, or -1 past the end.</summary>
		int get(long aPosition, byte[] aBuffer, int aOffset, int aLength);

		long length();

		void close();
	}

	public class ArrayRandomAccessSource : java.lang.Object, RandomAccessSource
	{
		private readonly byte[] mBytes;

		public ArrayRandomAccessSource(byte[] aBytes)
		{
			this.mBytes = aBytes;
		}

		public virtual int get(long aPosition)
		{
			return aPosition >= this.mBytes.Length ? -1 : this.mBytes[aPosition] & 0xFF;
		}

		public virtual int get(long aPosition, byte[] aBuffer, int aOffset, int aLength)
		{
			if (aPosition >= this.mBytes.Length) return -1;
			int n = (int)System.Math.Min(aLength, this.mBytes.Length - aPosition);
			System.Array.Copy(this.mBytes, aPosition, aBuffer, aOffset, n);
			return n;
		}

		public virtual long length()
		{
			return this.mBytes.Length;
		}

		public virtual void close()
		{
		}
	}

	/// <summary>Consecutive pieces of a source, read as one (the ByteRange of a PDF signature: start, length, start, length...).</summary>
	internal class RangedRandomAccessSource : java.lang.Object, RandomAccessSource
	{
		private readonly RandomAccessSource mSource;
		private readonly long[] mRanges;

		internal RangedRandomAccessSource(RandomAccessSource aSource, long[] aRanges)
		{
			this.mSource = aSource;
			this.mRanges = aRanges;
		}

		public virtual long length()
		{
			long total = 0;
			for (int i = 1; i < this.mRanges.Length; i += 2) total += this.mRanges[i];
			return total;
		}

		private long Map(long aPosition, out long aRemaining)
		{
			long offset = aPosition;
			for (int i = 0; i + 1 < this.mRanges.Length; i += 2)
			{
				if (offset < this.mRanges[i + 1])
				{
					aRemaining = this.mRanges[i + 1] - offset;
					return this.mRanges[i] + offset;
				}
				offset -= this.mRanges[i + 1];
			}
			aRemaining = 0;
			return -1;
		}

		public virtual int get(long aPosition)
		{
			long remaining;
			long p = this.Map(aPosition, out remaining);
			return p < 0 ? -1 : this.mSource.get(p);
		}

		public virtual int get(long aPosition, byte[] aBuffer, int aOffset, int aLength)
		{
			long remaining;
			long p = this.Map(aPosition, out remaining);
			if (p < 0) return -1;
			return this.mSource.get(p, aBuffer, aOffset, (int)System.Math.Min(aLength, remaining));
		}

		public virtual void close()
		{
			this.mSource.close();
		}
	}

	public class RandomAccessSourceFactory : java.lang.Object
	{
		public virtual RandomAccessSource createRanged(RandomAccessSource aSource, long[] aRanges)
		{
			return new RangedRandomAccessSource(aSource, aRanges);
		}
	}

	/// <summary>A source read from its start as a stream.</summary>
	public class RASInputStream : java.io.InputStream
	{
		private readonly RandomAccessSource mSource;
		private long mPosition;

		public RASInputStream(RandomAccessSource aSource)
		{
			this.mSource = aSource;
		}

		public override int read()
		{
			int b = this.mSource.get(this.mPosition);
			if (b >= 0) this.mPosition++;
			return b;
		}

		public override int read(byte[] aBuffer, int aOffset, int aLength)
		{
			if (aLength == 0) return 0;
			int n = this.mSource.get(this.mPosition, aBuffer, aOffset, aLength);
			if (n > 0) this.mPosition += n;
			return n;
		}
	}
}
