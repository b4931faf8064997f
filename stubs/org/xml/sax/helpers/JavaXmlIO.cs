// Stand-in plumbing for the Java XML API: java.io streams as System.IO streams, and XmlReader/XmlDocument opening for SAX, DOM and transform stand-ins
using System.IO;
using System.Xml;

namespace org.xml.sax.helpers
{
	public static class JavaXmlIO
	{
		public static XmlReaderSettings settings()
		{
			XmlReaderSettings s = new XmlReaderSettings();
			s.DtdProcessing = DtdProcessing.Parse;
			s.XmlResolver = null;
			return s;
		}

		/// <summary>The file path or URL a Java systemId names (file: URLs become paths).</summary>
		public static string location(string systemId)
		{
			if (systemId != null && systemId.StartsWith("file:"))
			{
				try { return new System.Uri(systemId).LocalPath; } catch (System.UriFormatException) { }
			}
			return systemId;
		}

		public static XmlReader openReader(InputSource input)
		{
			if (input.getCharacterStream() != null)
			{
				return XmlReader.Create(new JavaTextReader(input.getCharacterStream()), settings(), input.getSystemId() ?? "");
			}
			if (input.getByteStream() != null)
			{
				Stream s = new JavaInputStream(input.getByteStream());
				if (input.getEncoding() != null)
				{
					return XmlReader.Create(new StreamReader(s, System.Text.Encoding.GetEncoding(input.getEncoding())), settings(), input.getSystemId() ?? "");
				}
				return XmlReader.Create(s, settings(), input.getSystemId() ?? "");
			}
			if (input.getSystemId() != null)
			{
				return XmlReader.Create(location(input.getSystemId()), settings());
			}
			throw new SAXException("InputSource has no stream and no system id");
		}

		public static org.w3c.dom.DomDocument parseDocument(InputSource input)
		{
			try
			{
				if (input.getCharacterStream() != null)
				{
					return org.w3c.dom.DomDocument.parse(new JavaTextReader(input.getCharacterStream()), input.getSystemId());
				}
				if (input.getByteStream() != null)
				{
					return org.w3c.dom.DomDocument.parse(new JavaInputStream(input.getByteStream()), input.getSystemId());
				}
				if (input.getSystemId() != null)
				{
					using (Stream s = File.OpenRead(location(input.getSystemId())))
					{
						return org.w3c.dom.DomDocument.parse(s, input.getSystemId());
					}
				}
			}
			catch (XmlException ex)
			{
				throw new SAXParseException(ex.Message, input.getPublicId(), input.getSystemId(), ex.LineNumber, ex.LinePosition, ex);
			}
			catch (FileNotFoundException ex)
			{
				throw new java.io.FileNotFoundException(ex.Message);
			}
			catch (DirectoryNotFoundException ex)
			{
				throw new java.io.FileNotFoundException(ex.Message);
			}
			throw new SAXException("InputSource has no stream and no system id");
		}
	}

	/// <summary>A read-only System.IO.Stream over a java.io.InputStream.</summary>
	public class JavaInputStream : Stream
	{
		private readonly java.io.InputStream input;
		public JavaInputStream(java.io.InputStream input) { this.input = input; }
		public override bool CanRead { get { return true; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return false; } }
		public override long Length { get { throw new System.NotSupportedException(); } }
		public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
		public override void Flush() { }
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0) return 0;
			int n = this.input.read(buffer, offset, count);
			return n < 0 ? 0 : n;
		}
		public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
		public override void SetLength(long value) { throw new System.NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
	}

	/// <summary>A write-only System.IO.Stream over a java.io.OutputStream.</summary>
	public class JavaOutputStream : Stream
	{
		private readonly java.io.OutputStream output;
		public JavaOutputStream(java.io.OutputStream output) { this.output = output; }
		public override bool CanRead { get { return false; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return true; } }
		public override long Length { get { throw new System.NotSupportedException(); } }
		public override long Position { get { throw new System.NotSupportedException(); } set { throw new System.NotSupportedException(); } }
		public override void Flush() { this.output.flush(); }
		public override int Read(byte[] buffer, int offset, int count) { throw new System.NotSupportedException(); }
		public override long Seek(long offset, SeekOrigin origin) { throw new System.NotSupportedException(); }
		public override void SetLength(long value) { throw new System.NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { this.output.write(buffer, offset, count); }
	}

	/// <summary>A TextReader over a java.io.Reader.</summary>
	public class JavaTextReader : TextReader
	{
		private readonly java.io.Reader input;
		private int peeked = -2;
		public JavaTextReader(java.io.Reader input) { this.input = input; }
		public override int Peek()
		{
			if (this.peeked == -2) this.peeked = this.input.read();
			return this.peeked;
		}
		public override int Read()
		{
			if (this.peeked != -2) { int c = this.peeked; this.peeked = -2; return c; }
			return this.input.read();
		}
		public override int Read(char[] buffer, int index, int count)
		{
			if (count == 0) return 0;
			if (this.peeked != -2)
			{
				if (this.peeked < 0) return 0;
				buffer[index] = (char)this.peeked;
				this.peeked = -2;
				return 1;
			}
			int n = this.input.read(buffer, index, count);
			return n < 0 ? 0 : n;
		}
	}

	/// <summary>A TextWriter over a java.io.Writer.</summary>
	public class JavaTextWriter : TextWriter
	{
		private readonly java.io.Writer output;
		public JavaTextWriter(java.io.Writer output) { this.output = output; }
		public override System.Text.Encoding Encoding { get { return System.Text.Encoding.UTF8; } }
		public override void Write(char value) { this.output.write((int)value); }
		public override void Write(char[] buffer, int index, int count) { this.output.write(buffer, index, count); }
		public override void Write(string value) { if (value != null) this.output.write(value); }
		public override void Flush() { this.output.flush(); }
	}
}
