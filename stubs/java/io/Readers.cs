// Stand-in for java.io character streams (Reader/Writer family), over System.Text encodings.
using java.lang;

namespace java.io
{
	public abstract class Reader : java.lang.Object, Closeable
	{
		protected internal object @lock;
		protected Reader() { @lock = this; }
		protected Reader(object @lock) { this.@lock = @lock; }
		public abstract int read(char[] cbuf, int off, int len);
		public virtual int read() { char[] c = new char[1]; return read(c, 0, 1) == -1 ? -1 : c[0]; }
		public virtual int read(char[] cbuf) { return read(cbuf, 0, cbuf.Length); }
		public virtual long skip(long n) { long k = 0; while (k < n && read() >= 0) k++; return k; }
		public virtual bool ready() { return false; }
		public virtual bool markSupported() { return false; }
		public virtual void mark(int readAheadLimit) { throw new IOException("mark() not supported"); }
		public virtual void reset() { throw new IOException("reset() not supported"); }
		public abstract void close();
	}

	public abstract class Writer : java.lang.Object, Closeable, Flushable, java.lang.Appendable
	{
		protected internal object @lock;
		protected Writer() { @lock = this; }
		protected Writer(object @lock) { this.@lock = @lock; }
		public abstract void write(char[] cbuf, int off, int len);
		public virtual void write(int c) { write(new[] { (char)c }, 0, 1); }
		public virtual void write(char[] cbuf) { write(cbuf, 0, cbuf.Length); }
		public virtual void write(string s) { write(s.ToCharArray(), 0, s.Length); }
		public virtual void write(string s, int off, int len) { write(s.ToCharArray(off, len), 0, len); }
		public virtual Writer append(CharSequence cs) { write(cs.toString()); return this; }
		public virtual Writer append(char c) { write(c); return this; }
		java.lang.Appendable java.lang.Appendable.append(CharSequence cs) { return append(cs); }
		java.lang.Appendable java.lang.Appendable.append(char c) { return append(c); }
		public abstract void flush();
		public abstract void close();
	}

	/// <summary>Bytes to chars through a .NET Decoder.</summary>
	public class InputStreamReader : Reader
	{
		private readonly InputStream @in;
		private readonly global::System.Text.Decoder decoder;
		private readonly global::System.Text.Encoding enc;
		private readonly byte[] bbuf = new byte[8192];
		private char[] pending = new char[0];
		private int pendPos;
		private bool eof;

		public InputStreamReader(InputStream @in) : this(@in, java.nio.charset.Charset.defaultEncoding()) { }
		public InputStreamReader(InputStream @in, string charsetName) : this(@in, encFor(charsetName)) { }
		public InputStreamReader(InputStream @in, java.nio.charset.Charset cs) : this(@in, cs.encoding()) { }
		private InputStreamReader(InputStream @in, global::System.Text.Encoding e) : base(@in)
		{
			if (@in == null) throw new NullPointerException();
			this.@in = @in; enc = e; decoder = e.GetDecoder();
		}
		private static global::System.Text.Encoding encFor(string name)
		{
			if (name == null) throw new NullPointerException("charsetName");
			try { return java.nio.charset.Charset.forName(name).encoding(); }
			catch (java.lang.IllegalArgumentException) { throw new UnsupportedEncodingException(name); }
		}
		public virtual string getEncoding() { return java.nio.charset.Charset.javaName(enc); }
		private bool fill()
		{
			while (pendPos >= pending.Length)
			{
				if (eof) return false;
				int n = @in.read(bbuf, 0, bbuf.Length);
				if (n < 0)
				{
					eof = true;
					char[] tail = new char[decoder.GetCharCount(bbuf, 0, 0, true)];
					decoder.GetChars(bbuf, 0, 0, tail, 0, true);
					pending = tail; pendPos = 0;
					continue;
				}
				char[] c = new char[decoder.GetCharCount(bbuf, 0, n, false)];
				decoder.GetChars(bbuf, 0, n, c, 0, false);
				pending = c; pendPos = 0;
			}
			return true;
		}
		public override int read(char[] cbuf, int off, int len)
		{
			if (len == 0) return 0;
			if (!fill()) return -1;
			int k = global::System.Math.Min(len, pending.Length - pendPos);
			global::System.Array.Copy(pending, pendPos, cbuf, off, k);
			pendPos += k;
			return k;
		}
		public override bool ready() { return pendPos < pending.Length || @in.available() > 0; }
		public override void close() { @in.close(); }
	}

	public class OutputStreamWriter : Writer
	{
		private readonly OutputStream @out;
		private readonly global::System.Text.Encoder encoder;
		private readonly global::System.Text.Encoding enc;
		public OutputStreamWriter(OutputStream @out) : this(@out, java.nio.charset.Charset.defaultEncoding()) { }
		public OutputStreamWriter(OutputStream @out, string charsetName) : this(@out, encFor(charsetName)) { }
		public OutputStreamWriter(OutputStream @out, java.nio.charset.Charset cs) : this(@out, cs.encoding()) { }
		private OutputStreamWriter(OutputStream @out, global::System.Text.Encoding e) : base(@out) { this.@out = @out; enc = e; encoder = e.GetEncoder(); }
		private static global::System.Text.Encoding encFor(string name)
		{
			if (name == null) throw new NullPointerException("charsetName");
			try { return java.nio.charset.Charset.forName(name).encoding(); }
			catch (java.lang.IllegalArgumentException) { throw new UnsupportedEncodingException(name); }
		}
		public virtual string getEncoding() { return java.nio.charset.Charset.javaName(enc); }
		public override void write(char[] cbuf, int off, int len)
		{
			byte[] b = new byte[encoder.GetByteCount(cbuf, off, len, false)];
			int n = encoder.GetBytes(cbuf, off, len, b, 0, false);
			@out.write(b, 0, n);
		}
		public override void flush()
		{
			byte[] b = new byte[encoder.GetByteCount(new char[0], 0, 0, true)];
			int n = encoder.GetBytes(new char[0], 0, 0, b, 0, true);
			if (n > 0) @out.write(b, 0, n);
			@out.flush();
		}
		public override void close() { flush(); @out.close(); }
	}

	public class FileReader : InputStreamReader
	{
		public FileReader(string fileName) : base(new FileInputStream(fileName)) { }
		public FileReader(File file) : base(new FileInputStream(file)) { }
	}

	public class FileWriter : OutputStreamWriter
	{
		public FileWriter(string fileName) : base(new FileOutputStream(fileName)) { }
		public FileWriter(string fileName, bool append) : base(new FileOutputStream(fileName, append)) { }
		public FileWriter(File file) : base(new FileOutputStream(file)) { }
		public FileWriter(File file, bool append) : base(new FileOutputStream(file, append)) { }
	}

	public class BufferedReader : Reader
	{
		private readonly Reader @in;
		private readonly global::System.Text.StringBuilder buf = new global::System.Text.StringBuilder();
		private int pos;
		private bool eof;
		private int markPos = -1;
		public BufferedReader(Reader @in) : base(@in) { this.@in = @in; }
		public BufferedReader(Reader @in, int size) : this(@in) { }
		private bool fill()
		{
			if (pos < buf.Length) return true;
			if (eof) return false;
			if (markPos < 0) { buf.Clear(); pos = 0; }
			char[] c = new char[8192];
			int n = @in.read(c, 0, c.Length);
			if (n < 0) { eof = true; return false; }
			buf.Append(c, 0, n);
			return true;
		}
		public override int read() { return fill() ? buf[pos++] : -1; }
		public override int read(char[] cbuf, int off, int len)
		{
			if (len == 0) return 0;
			if (!fill()) return -1;
			int k = global::System.Math.Min(len, buf.Length - pos);
			buf.CopyTo(pos, cbuf, off, k);
			pos += k;
			return k;
		}
		public virtual string readLine()
		{
			if (!fill()) return null;
			var sb = new global::System.Text.StringBuilder();
			while (fill())
			{
				char c = buf[pos++];
				if (c == '\n') return sb.ToString();
				if (c == '\r')
				{
					if (fill() && buf[pos] == '\n') pos++;
					return sb.ToString();
				}
				sb.Append(c);
			}
			return sb.ToString();
		}
		public override bool ready() { return pos < buf.Length || @in.ready(); }
		public override bool markSupported() { return true; }
		public override void mark(int readAheadLimit)
		{
			buf.Remove(0, pos); pos = 0; markPos = 0;
		}
		public override void reset()
		{
			if (markPos < 0) throw new IOException("Stream not marked");
			pos = markPos;
		}
		public override void close() { @in.close(); }
	}

	public class BufferedWriter : Writer
	{
		private readonly Writer @out;
		public BufferedWriter(Writer @out) : base(@out) { this.@out = @out; }
		public BufferedWriter(Writer @out, int size) : this(@out) { }
		public override void write(char[] cbuf, int off, int len) { @out.write(cbuf, off, len); }
		public virtual void newLine() { write(global::System.Environment.NewLine); }
		public override void flush() { @out.flush(); }
		public override void close() { @out.close(); }
	}

	public class StringReader : Reader
	{
		private readonly string s;
		private int pos, markPos;
		public StringReader(string s) { this.s = s; }
		public override int read(char[] cbuf, int off, int len)
		{
			if (len == 0) return 0;
			if (pos >= s.Length) return -1;
			int k = global::System.Math.Min(len, s.Length - pos);
			s.CopyTo(pos, cbuf, off, k);
			pos += k;
			return k;
		}
		public override bool ready() { return true; }
		public override bool markSupported() { return true; }
		public override void mark(int l) { markPos = pos; }
		public override void reset() { pos = markPos; }
		public override void close() { }
	}

	public class StringWriter : Writer
	{
		private readonly java.lang.StringBuffer buf = new java.lang.StringBuffer();
		public StringWriter() { }
		public StringWriter(int size) { }
		public override void write(char[] cbuf, int off, int len) { buf.append(cbuf, off, len); }
		public override void write(string s) { buf.append(s); }
		public virtual java.lang.StringBuffer getBuffer() { return buf; }
		public override string toString() { return buf.toString(); }
		public override void flush() { }
		public override void close() { }
	}

	public class PrintWriter : Writer
	{
		protected internal Writer @out;
		private readonly bool autoFlush;
		private bool error;
		public PrintWriter(Writer @out) : this(@out, false) { }
		public PrintWriter(Writer @out, bool autoFlush) : base(@out) { this.@out = @out; this.autoFlush = autoFlush; }
		public PrintWriter(OutputStream @out) : this(new OutputStreamWriter(@out), false) { }
		public PrintWriter(OutputStream @out, bool autoFlush) : this(new OutputStreamWriter(@out), autoFlush) { }
		public PrintWriter(string fileName) : this(new FileWriter(fileName), false) { }
		public PrintWriter(File file) : this(new FileWriter(file), false) { }
		public override void write(char[] cbuf, int off, int len) { try { @out.write(cbuf, off, len); } catch (IOException) { error = true; } }
		public override void write(string s) { try { @out.write(s); } catch (IOException) { error = true; } }
		public override void flush() { try { @out.flush(); } catch (IOException) { error = true; } }
		public override void close() { try { @out.close(); } catch (IOException) { error = true; } }
		public virtual bool checkError() { flush(); return error; }
		public virtual void print(string s) { write(s ?? "null"); }
		public virtual void print(object o) { write(java.lang.String.valueOf(o)); }
		public virtual void print(char c) { write(c); }
		public virtual void print(int i) { write(java.lang.String.valueOf(i)); }
		public virtual void print(long l) { write(java.lang.String.valueOf(l)); }
		public virtual void print(bool b) { write(b ? "true" : "false"); }
		public virtual void print(double d) { write(java.lang.String.valueOf(d)); }
		public virtual void print(char[] c) { write(c); }
		public virtual void println() { write(global::System.Environment.NewLine); if (autoFlush) flush(); }
		public virtual void println(string s) { print(s); println(); }
		public virtual void println(object o) { print(o); println(); }
		public virtual void println(char c) { print(c); println(); }
		public virtual void println(int i) { print(i); println(); }
		public virtual void println(long l) { print(l); println(); }
		public virtual void println(bool b) { print(b); println(); }
		public virtual void println(double d) { print(d); println(); }
		public virtual void println(char[] c) { print(c); println(); }
		public virtual PrintWriter printf(string format, params object[] args) { write(java.lang.String.format(format, args)); if (autoFlush) flush(); return this; }
		public virtual PrintWriter format(string format, params object[] args) { return printf(format, args); }
	}
}
