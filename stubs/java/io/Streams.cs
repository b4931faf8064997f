// Stand-in for java.io byte streams (InputStream/OutputStream family, PrintStream, Data and Object streams), over System.IO.
using System.Runtime.Serialization;
using IKVM.Attributes;
using java.lang;

namespace java.io
{
	/// <summary>java.io.Serializable as IKVM's ghost: implementors declare Serializable.__Interface.</summary>
	public struct Serializable
	{
		/// <summary>The wrapped object (IKVM's ghost field; implementors' conversion operators set it).</summary>
		public object __n419d09ce27d40ccf8a2fb2a7;
		public static Serializable Cast(object o) { Serializable s; s.__n419d09ce27d40ccf8a2fb2a7 = o; return s; }
		public object ToObject() { return __n419d09ce27d40ccf8a2fb2a7; }
		public static implicit operator Serializable(string s) { return Cast(s); }
		public interface __Interface { }
	}

	public interface Closeable : java.lang.AutoCloseable
	{
	}

	public interface Flushable
	{
		void flush();
	}

	public abstract class InputStream : java.lang.Object, Closeable
	{
		protected InputStream() { }
		[HideFromJava] protected InputStream(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public abstract int read();

		public virtual int read(byte[] b) { return read(b, 0, b.Length); }

		public virtual int read(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			if (len == 0) return 0;
			int c = read();
			if (c == -1) return -1;
			b[off] = (byte)c;
			int i = 1;
			try
			{
				for (; i < len; i++)
				{
					c = read();
					if (c == -1) break;
					b[off + i] = (byte)c;
				}
			}
			catch (IOException) { }
			return i;
		}

		public virtual long skip(long n)
		{
			long remaining = n;
			if (n <= 0) return 0;
			byte[] buf = new byte[(int)global::System.Math.Min(2048, remaining)];
			while (remaining > 0)
			{
				int r = read(buf, 0, (int)global::System.Math.Min(buf.Length, remaining));
				if (r < 0) break;
				remaining -= r;
			}
			return n - remaining;
		}

		public virtual int available() { return 0; }
		public virtual void close() { }
		public virtual void mark(int readlimit) { }
		public virtual void reset() { throw new IOException("mark/reset not supported"); }
		public virtual bool markSupported() { return false; }

		public virtual byte[] readAllBytes()
		{
			var ms = new global::System.IO.MemoryStream();
			byte[] buf = new byte[8192];
			int r;
			while ((r = read(buf, 0, buf.Length)) > 0) ms.Write(buf, 0, r);
			return ms.ToArray();
		}

		public virtual long transferTo(OutputStream @out)
		{
			long n = 0;
			byte[] buf = new byte[8192];
			int r;
			while ((r = read(buf, 0, buf.Length)) > 0) { @out.write(buf, 0, r); n += r; }
			return n;
		}

		/// <summary>A .NET Stream reading from this Java stream (for handing to .NET APIs).</summary>
		public virtual global::System.IO.Stream asStream() { return new DotNetStream(this, null); }
	}

	public abstract class OutputStream : java.lang.Object, Closeable, Flushable
	{
		protected OutputStream() { }
		[HideFromJava] protected OutputStream(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public abstract void write(int b);
		public virtual void write(byte[] b) { write(b, 0, b.Length); }
		public virtual void write(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			for (int i = 0; i < len; i++) write(b[off + i]);
		}
		public virtual void flush() { }
		public virtual void close() { }

		/// <summary>A .NET Stream writing to this Java stream.</summary>
		public virtual global::System.IO.Stream asStream() { return new DotNetStream(null, this); }
	}

	/// <summary>A .NET Stream over a Java InputStream or OutputStream.</summary>
	public sealed class DotNetStream : global::System.IO.Stream
	{
		private readonly InputStream input;
		private readonly OutputStream output;
		public DotNetStream(InputStream input, OutputStream output) { this.input = input; this.output = output; }
		public override bool CanRead { get { return input != null; } }
		public override bool CanSeek { get { return false; } }
		public override bool CanWrite { get { return output != null; } }
		public override long Length { get { throw new global::System.NotSupportedException(); } }
		public override long Position { get { throw new global::System.NotSupportedException(); } set { throw new global::System.NotSupportedException(); } }
		public override void Flush() { output?.flush(); }
		public override int Read(byte[] buffer, int offset, int count)
		{
			if (count == 0) return 0;
			int r = input.read(buffer, offset, count);
			return r < 0 ? 0 : r;
		}
		public override long Seek(long offset, global::System.IO.SeekOrigin origin) { throw new global::System.NotSupportedException(); }
		public override void SetLength(long value) { throw new global::System.NotSupportedException(); }
		public override void Write(byte[] buffer, int offset, int count) { output.write(buffer, offset, count); }
		protected override void Dispose(bool disposing) { if (disposing) { input?.close(); output?.close(); } base.Dispose(disposing); }
	}

	/// <summary>A Java InputStream over a .NET Stream.</summary>
	public class InputStreamWrapper : InputStream
	{
		protected internal readonly global::System.IO.Stream stream;
		private long markPos = -1;
		public InputStreamWrapper(global::System.IO.Stream s) { stream = s; }
		public virtual global::System.IO.Stream getStream() { return stream; }
		public override int read()
		{
			try { return stream.ReadByte(); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}
		public override int read(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			if (len == 0) return 0;
			int r;
			try { r = stream.Read(b, off, len); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
			return r <= 0 ? -1 : r;
		}
		public override int available()
		{
			try { return stream.CanSeek ? (int)global::System.Math.Min(int.MaxValue, global::System.Math.Max(0, stream.Length - stream.Position)) : 0; }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}
		public override long skip(long n)
		{
			if (n <= 0) return 0;
			if (stream.CanSeek)
			{
				long k = global::System.Math.Min(n, stream.Length - stream.Position);
				if (k < 0) k = 0;
				stream.Position += k;
				return k;
			}
			return base.skip(n);
		}
		public override bool markSupported() { return stream.CanSeek; }
		public override void mark(int readlimit) { if (stream.CanSeek) markPos = stream.Position; }
		public override void reset()
		{
			if (!stream.CanSeek || markPos < 0) throw new IOException("Resetting to invalid mark");
			stream.Position = markPos;
		}
		public override void close() { stream.Dispose(); }
		public override global::System.IO.Stream asStream() { return stream; }
	}

	/// <summary>A Java OutputStream over a .NET Stream.</summary>
	public class OutputStreamWrapper : OutputStream
	{
		protected internal readonly global::System.IO.Stream stream;
		public OutputStreamWrapper(global::System.IO.Stream s) { stream = s; }
		public virtual global::System.IO.Stream getStream() { return stream; }
		public override void write(int b)
		{
			try { stream.WriteByte((byte)b); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}
		public override void write(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			try { stream.Write(b, off, len); }
			catch (global::System.IO.IOException e) { throw new IOException(e.Message, e); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}
		public override void flush()
		{
			try { stream.Flush(); }
			catch (global::System.ObjectDisposedException) { throw new IOException("Stream Closed"); }
		}
		public override void close() { try { stream.Flush(); } catch (global::System.Exception) { } stream.Dispose(); }
		public override global::System.IO.Stream asStream() { return stream; }
	}

	public class FilterInputStream : InputStream
	{
		protected internal volatile InputStream @in;
		protected internal FilterInputStream(InputStream @in) { this.@in = @in; }
		public override int read() { return @in.read(); }
		public override int read(byte[] b) { return read(b, 0, b.Length); }
		public override int read(byte[] b, int off, int len) { return @in.read(b, off, len); }
		public override long skip(long n) { return @in.skip(n); }
		public override int available() { return @in.available(); }
		public override void close() { @in.close(); }
		public override void mark(int readlimit) { @in.mark(readlimit); }
		public override void reset() { @in.reset(); }
		public override bool markSupported() { return @in.markSupported(); }
	}

	public class FilterOutputStream : OutputStream
	{
		protected internal OutputStream @out;
		public FilterOutputStream(OutputStream @out) { this.@out = @out; }
		public override void write(int b) { @out.write(b); }
		public override void write(byte[] b) { write(b, 0, b.Length); }
		public override void write(byte[] b, int off, int len)
		{
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			for (int i = 0; i < len; i++) write(b[off + i]);
		}
		public override void flush() { @out.flush(); }
		public override void close() { try { flush(); } finally { @out.close(); } }
	}

	public class ByteArrayInputStream : InputStream
	{
		protected internal byte[] buf;
		protected internal int pos;
		protected internal int _mark;
		protected internal int count;

		public ByteArrayInputStream(byte[] buf) { this.buf = buf; pos = 0; count = buf.Length; }
		public ByteArrayInputStream(byte[] buf, int offset, int length)
		{
			this.buf = buf; pos = offset; count = global::System.Math.Min(offset + length, buf.Length); _mark = offset;
		}
		public override int read() { return pos < count ? buf[pos++] & 0xff : -1; }
		public override int read(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			if (pos >= count) return -1;
			int avail = count - pos;
			if (len > avail) len = avail;
			if (len <= 0) return 0;
			global::System.Array.Copy(buf, pos, b, off, len);
			pos += len;
			return len;
		}
		public override long skip(long n)
		{
			long k = count - pos;
			if (n < k) k = n < 0 ? 0 : n;
			pos += (int)k;
			return k;
		}
		public override int available() { return count - pos; }
		public override bool markSupported() { return true; }
		public override void mark(int readAheadLimit) { _mark = pos; }
		public override void reset() { pos = _mark; }
	}

	public class ByteArrayOutputStream : OutputStream
	{
		protected internal byte[] buf;
		protected internal int count;

		public ByteArrayOutputStream() : this(32) { }
		public ByteArrayOutputStream(int size)
		{
			if (size < 0) throw new IllegalArgumentException("Negative initial size: " + size);
			buf = new byte[size];
		}
		private void ensure(int min)
		{
			if (min > buf.Length)
			{
				int n = global::System.Math.Max(buf.Length * 2, min);
				global::System.Array.Resize(ref buf, n);
			}
		}
		public override void write(int b) { lock (this) { ensure(count + 1); buf[count++] = (byte)b; } }
		public override void write(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			lock (this) { ensure(count + len); global::System.Array.Copy(b, off, buf, count, len); count += len; }
		}
		public virtual void writeBytes(byte[] b) { write(b, 0, b.Length); }
		public virtual void writeTo(OutputStream @out) { @out.write(buf, 0, count); }
		public virtual void reset() { count = 0; }
		public virtual byte[] toByteArray() { var r = new byte[count]; global::System.Array.Copy(buf, r, count); return r; }
		public virtual int size() { return count; }
		public override string toString() { return java.nio.charset.Charset.defaultEncoding().GetString(buf, 0, count); }
		public virtual string toString(string charsetName) { return java.nio.charset.Charset.forName(charsetName).encoding().GetString(buf, 0, count); }
	}

	public class BufferedInputStream : FilterInputStream
	{
		private readonly byte[] buffer;
		private int pos, count, markpos = -1, marklimit;
		public BufferedInputStream(InputStream @in) : this(@in, 8192) { }
		public BufferedInputStream(InputStream @in, int size) : base(@in)
		{
			if (size <= 0) throw new IllegalArgumentException("Buffer size <= 0");
			buffer = new byte[size];
		}
		private byte[] markBuf;
		private int markLen;
		private bool replaying;
		private int replayPos;

		private int fill()
		{
			count = @in.read(buffer, 0, buffer.Length);
			pos = 0;
			if (count < 0) { count = 0; return -1; }
			return count;
		}
		private int rawRead()
		{
			if (pos >= count && fill() <= 0) return -1;
			return buffer[pos++] & 0xff;
		}
		public override int read()
		{
			if (replaying)
			{
				if (replayPos < markLen) { int v = markBuf[replayPos++] & 0xff; record(v); return v; }
				replaying = false;
			}
			int c = rawRead();
			if (c >= 0) record(c);
			return c;
		}
		private void record(int c)
		{
			if (markpos < 0) return;
			if (replaying) return;
			if (markLen >= marklimit) { markpos = -1; return; }
			if (markLen >= markBuf.Length) global::System.Array.Resize(ref markBuf, markBuf.Length * 2);
			markBuf[markLen++] = (byte)c;
		}
		public override int read(byte[] b, int off, int len)
		{
			if (b == null) throw new NullPointerException();
			if (off < 0 || len < 0 || len > b.Length - off) throw new IndexOutOfBoundsException();
			if (len == 0) return 0;
			if (markpos < 0 && !replaying)
			{
				int n = 0;
				if (pos < count) { n = global::System.Math.Min(len, count - pos); global::System.Array.Copy(buffer, pos, b, off, n); pos += n; return n; }
				if (len >= buffer.Length) return @in.read(b, off, len);
				if (fill() <= 0) return -1;
				n = global::System.Math.Min(len, count - pos); global::System.Array.Copy(buffer, pos, b, off, n); pos += n; return n;
			}
			int i = 0;
			for (; i < len; i++)
			{
				int c = read();
				if (c < 0) break;
				b[off + i] = (byte)c;
				if (!replaying && pos >= count && i + 1 < len && @in.available() <= 0) { i++; break; }
			}
			return i == 0 ? -1 : i;
		}
		public override int available() { return (count - pos) + (replaying ? markLen - replayPos : 0) + @in.available(); }
		public override long skip(long n)
		{
			long k = 0;
			while (k < n && read() >= 0) k++;
			return k;
		}
		public override bool markSupported() { return true; }
		public override void mark(int readlimit)
		{
			// keep what is being replayed after the new mark
			byte[] rest = null;
			if (replaying && replayPos < markLen) { rest = new byte[markLen - replayPos]; global::System.Array.Copy(markBuf, replayPos, rest, 0, rest.Length); }
			marklimit = readlimit; markpos = 0; markLen = 0; markBuf = new byte[global::System.Math.Max(16, global::System.Math.Min(readlimit, 8192))];
			if (rest != null)
			{
				if (markBuf.Length < rest.Length) markBuf = new byte[rest.Length];
				global::System.Array.Copy(rest, markBuf, rest.Length); markLen = rest.Length; replayPos = 0; replaying = true;
			}
			else replaying = false;
		}
		public override void reset()
		{
			if (markpos < 0) throw new IOException("Resetting to invalid mark");
			replaying = true; replayPos = 0;
		}
	}

	public class BufferedOutputStream : FilterOutputStream
	{
		private readonly byte[] buf;
		private int count;
		public BufferedOutputStream(OutputStream @out) : this(@out, 8192) { }
		public BufferedOutputStream(OutputStream @out, int size) : base(@out)
		{
			if (size <= 0) throw new IllegalArgumentException("Buffer size <= 0");
			buf = new byte[size];
		}
		private void flushBuffer() { if (count > 0) { @out.write(buf, 0, count); count = 0; } }
		public override void write(int b) { if (count >= buf.Length) flushBuffer(); buf[count++] = (byte)b; }
		public override void write(byte[] b, int off, int len)
		{
			if (len >= buf.Length) { flushBuffer(); @out.write(b, off, len); return; }
			if (len > buf.Length - count) flushBuffer();
			global::System.Array.Copy(b, off, buf, count, len);
			count += len;
		}
		public override void flush() { flushBuffer(); @out.flush(); }
	}

	public class FileInputStream : InputStreamWrapper
	{
		private readonly string path;
		public FileInputStream(string name) : base(open(name)) { path = name; }
		public FileInputStream(File file) : this(file.getPath()) { }
		private static global::System.IO.Stream open(string name)
		{
			if (name == null) throw new NullPointerException();
			try
			{
				if (global::System.IO.Directory.Exists(name)) throw new FileNotFoundException(name + " (Is a directory)");
				return new global::System.IO.FileStream(name, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.ReadWrite);
			}
			catch (global::System.IO.FileNotFoundException) { throw new FileNotFoundException(name + " (No such file or directory)"); }
			catch (global::System.IO.DirectoryNotFoundException) { throw new FileNotFoundException(name + " (No such file or directory)"); }
			catch (global::System.UnauthorizedAccessException) { throw new FileNotFoundException(name + " (Permission denied)"); }
			catch (global::System.ArgumentException) { throw new FileNotFoundException(name + " (Invalid argument)"); }
			catch (global::System.IO.IOException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
		}
		public virtual java.nio.channels.FileChannel getChannel() { return new java.nio.channels.FileChannel((global::System.IO.FileStream)stream); }
		public virtual FileDescriptor getFD() { return new FileDescriptor(); }
	}

	public class FileOutputStream : OutputStreamWrapper
	{
		public FileOutputStream(string name) : this(name, false) { }
		public FileOutputStream(string name, bool append) : base(open(name, append)) { }
		public FileOutputStream(File file) : this(file.getPath(), false) { }
		public FileOutputStream(File file, bool append) : this(file.getPath(), append) { }
		private static global::System.IO.Stream open(string name, bool append)
		{
			if (name == null) throw new NullPointerException();
			try
			{
				return new global::System.IO.FileStream(name, append ? global::System.IO.FileMode.Append : global::System.IO.FileMode.Create, global::System.IO.FileAccess.Write, global::System.IO.FileShare.ReadWrite);
			}
			catch (global::System.IO.DirectoryNotFoundException) { throw new FileNotFoundException(name + " (No such file or directory)"); }
			catch (global::System.UnauthorizedAccessException) { throw new FileNotFoundException(name + " (Permission denied)"); }
			catch (global::System.ArgumentException) { throw new FileNotFoundException(name + " (Invalid argument)"); }
			catch (global::System.IO.IOException e) { throw new FileNotFoundException(name + " (" + e.Message + ")"); }
		}
		public virtual java.nio.channels.FileChannel getChannel() { return new java.nio.channels.FileChannel((global::System.IO.FileStream)stream); }
		public virtual FileDescriptor getFD() { return new FileDescriptor(); }
	}

	public sealed class FileDescriptor : java.lang.Object
	{
		public void sync() { }
		public bool valid() { return true; }
	}

	public class PrintStream : FilterOutputStream, java.lang.Appendable
	{
		private readonly bool autoFlush;
		private global::System.Text.Encoding encoding;
		private bool error;

		public PrintStream(OutputStream @out) : this(@out, false) { }
		public PrintStream(OutputStream @out, bool autoFlush) : base(@out) { this.autoFlush = autoFlush; encoding = java.nio.charset.Charset.defaultEncoding(); }
		public PrintStream(OutputStream @out, bool autoFlush, string encoding) : this(@out, autoFlush)
		{
			this.encoding = java.nio.charset.Charset.forName(encoding).encoding();
		}
		public PrintStream(string fileName) : this(new FileOutputStream(fileName), false) { }
		public PrintStream(File file) : this(new FileOutputStream(file), false) { }

		public override void write(int b)
		{
			try { @out.write(b); if (autoFlush && b == '\n') @out.flush(); }
			catch (IOException) { error = true; }
		}
		public override void write(byte[] b, int off, int len)
		{
			try { @out.write(b, off, len); if (autoFlush) @out.flush(); }
			catch (IOException) { error = true; }
		}
		public override void flush() { try { @out.flush(); } catch (IOException) { error = true; } }
		public override void close() { try { @out.close(); } catch (IOException) { error = true; } }
		public virtual bool checkError() { flush(); return error; }

		private void put(string s)
		{
			byte[] b = encoding.GetBytes(s ?? "null");
			write(b, 0, b.Length);
		}

		public virtual void print(string s) { put(s); }
		public virtual void print(object o) { put(java.lang.String.valueOf(o)); }
		public virtual void print(char[] c) { put(new string(c)); }
		public virtual void print(bool b) { put(b ? "true" : "false"); }
		public virtual void print(char c) { put(c.ToString()); }
		public virtual void print(int i) { put(java.lang.String.valueOf(i)); }
		public virtual void print(long l) { put(java.lang.String.valueOf(l)); }
		public virtual void print(float f) { put(java.lang.String.valueOf(f)); }
		public virtual void print(double d) { put(java.lang.String.valueOf(d)); }
		public virtual void println() { put(global::System.Environment.NewLine); }
		public virtual void println(string s) { lock (this) { put(s); println(); } }
		public virtual void println(object o) { println(java.lang.String.valueOf(o)); }
		public virtual void println(char[] c) { println(new string(c)); }
		public virtual void println(bool b) { println(b ? "true" : "false"); }
		public virtual void println(char c) { println(c.ToString()); }
		public virtual void println(int i) { println(java.lang.String.valueOf(i)); }
		public virtual void println(long l) { println(java.lang.String.valueOf(l)); }
		public virtual void println(float f) { println(java.lang.String.valueOf(f)); }
		public virtual void println(double d) { println(java.lang.String.valueOf(d)); }
		public virtual PrintStream printf(string format, params object[] args) { put(java.lang.String.format(format, args)); return this; }
		public virtual PrintStream format(string format, params object[] args) { return printf(format, args); }
		public virtual PrintStream append(CharSequence cs) { put(cs.toString()); return this; }
		public virtual PrintStream append(char c) { print(c); return this; }
		java.lang.Appendable java.lang.Appendable.append(CharSequence cs) { return append(cs); }
		java.lang.Appendable java.lang.Appendable.append(char c) { return append(c); }
	}

	public interface DataInput
	{
		int readInt();
		short readShort();
	}

	public interface DataOutput
	{
		void writeInt(int v);
		void writeShort(int v);
	}

	public class DataOutputStream : FilterOutputStream, DataOutput
	{
		protected internal int written;
		public DataOutputStream(OutputStream @out) : base(@out) { }
		public override void write(int b) { @out.write(b); written++; }
		public override void write(byte[] b, int off, int len) { @out.write(b, off, len); written += len; }
		public virtual void writeBoolean(bool v) { write(v ? 1 : 0); }
		public virtual void writeByte(int v) { write(v); }
		public virtual void writeShort(int v) { write((v >> 8) & 0xFF); write(v & 0xFF); }
		public virtual void writeChar(int v) { writeShort(v); }
		public virtual void writeInt(int v) { write((int)((uint)v >> 24) & 0xFF); write((v >> 16) & 0xFF); write((v >> 8) & 0xFF); write(v & 0xFF); }
		public virtual void writeLong(long v) { writeInt((int)(v >> 32)); writeInt((int)v); }
		public virtual void writeFloat(float v) { writeInt(Float.floatToIntBits(v)); }
		public virtual void writeDouble(double v) { writeLong(Double.doubleToLongBits(v)); }
		public virtual void writeBytes(string s) { foreach (char c in s) write((byte)c); }
		public virtual void writeChars(string s) { foreach (char c in s) writeChar(c); }
		public virtual void writeUTF(string s)
		{
			byte[] b = DataInputStream.modifiedUtf8(s);
			if (b.Length > 65535) throw new UTFDataFormatException("encoded string too long: " + b.Length + " bytes");
			writeShort(b.Length); write(b, 0, b.Length);
		}
		public int size() { return written; }
	}

	public class DataInputStream : FilterInputStream, DataInput
	{
		public DataInputStream(InputStream @in) : base(@in) { }
		public virtual void readFully(byte[] b) { readFully(b, 0, b.Length); }
		public virtual void readFully(byte[] b, int off, int len)
		{
			int n = 0;
			while (n < len)
			{
				int r = @in.read(b, off + n, len - n);
				if (r < 0) throw new EOFException();
				n += r;
			}
		}
		private int rd() { int c = @in.read(); if (c < 0) throw new EOFException(); return c; }
		public virtual bool readBoolean() { return rd() != 0; }
		public virtual byte readByte() { return (byte)rd(); }
		public virtual int readUnsignedByte() { return rd(); }
		public virtual short readShort() { int a = rd(), b = rd(); return (short)((a << 8) | b); }
		public virtual int readUnsignedShort() { int a = rd(), b = rd(); return (a << 8) | b; }
		public virtual char readChar() { return (char)readUnsignedShort(); }
		public virtual int readInt() { int a = rd(), b = rd(), c = rd(), d = rd(); return (a << 24) | (b << 16) | (c << 8) | d; }
		public virtual long readLong() { long hi = readInt(); long lo = readInt() & 0xFFFFFFFFL; return (hi << 32) | lo; }
		public virtual float readFloat() { return Float.intBitsToFloat(readInt()); }
		public virtual double readDouble() { return Double.longBitsToDouble(readLong()); }
		public virtual string readUTF()
		{
			int len = readUnsignedShort();
			byte[] b = new byte[len];
			readFully(b);
			var sb = new global::System.Text.StringBuilder();
			for (int i = 0; i < len;)
			{
				int c = b[i] & 0xff;
				if (c < 0x80) { sb.Append((char)c); i++; }
				else if ((c & 0xE0) == 0xC0) { sb.Append((char)(((c & 0x1F) << 6) | (b[i + 1] & 0x3F))); i += 2; }
				else { sb.Append((char)(((c & 0x0F) << 12) | ((b[i + 1] & 0x3F) << 6) | (b[i + 2] & 0x3F))); i += 3; }
			}
			return sb.ToString();
		}
		public virtual int skipBytes(int n) { return (int)@in.skip(n); }

		internal static byte[] modifiedUtf8(string s)
		{
			var ms = new global::System.IO.MemoryStream();
			foreach (char c in s)
			{
				if (c >= 1 && c <= 0x7F) ms.WriteByte((byte)c);
				else if (c <= 0x7FF) { ms.WriteByte((byte)(0xC0 | (c >> 6))); ms.WriteByte((byte)(0x80 | (c & 0x3F))); }
				else { ms.WriteByte((byte)(0xE0 | (c >> 12))); ms.WriteByte((byte)(0x80 | ((c >> 6) & 0x3F))); ms.WriteByte((byte)(0x80 | (c & 0x3F))); }
			}
			return ms.ToArray();
		}
	}

	public interface ObjectInput : DataInput
	{
		object readObject();
	}

	public interface ObjectOutput : DataOutput
	{
		void writeObject(object o);
	}

	/// <summary>java.io.ObjectOutputStream: primitives in Java's data layout; objects through .NET binary serialization.</summary>
	public class ObjectOutputStream : DataOutputStream, ObjectOutput
	{
		public ObjectOutputStream(OutputStream @out) : base(@out) { }
		protected ObjectOutputStream() : base(null) { }
		public virtual void defaultWriteObject() { }
		public virtual void writeObject(object o)
		{
			var ms = new global::System.IO.MemoryStream();
#pragma warning disable SYSLIB0011
			new global::System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(ms, o ?? new NullMarker());
#pragma warning restore SYSLIB0011
			byte[] b = ms.ToArray();
			writeInt(b.Length); write(b, 0, b.Length);
		}
		public virtual void writeUnshared(object o) { writeObject(o); }
		public virtual void reset() { }
		[global::System.Serializable] internal sealed class NullMarker { }
	}

	/// <summary>java.io.ObjectInputStream: the reading side of ObjectOutputStream.</summary>
	public class ObjectInputStream : DataInputStream, ObjectInput
	{
		public ObjectInputStream(InputStream @in) : base(@in) { }
		protected ObjectInputStream() : base(null) { }
		public virtual void defaultReadObject() { }
		public virtual object readObject()
		{
			int len = readInt();
			byte[] b = new byte[len];
			readFully(b);
#pragma warning disable SYSLIB0011
			object o = new global::System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(new global::System.IO.MemoryStream(b));
#pragma warning restore SYSLIB0011
			return o is ObjectOutputStream.NullMarker ? null : o;
		}
		public virtual object readUnshared() { return readObject(); }
		protected virtual Class resolveClass(ObjectStreamClass desc) { return Class.forName(desc.getName()); }
	}

	public class ObjectStreamClass : java.lang.Object
	{
		private readonly Class cl;
		private ObjectStreamClass(Class c) { cl = c; }
		public static ObjectStreamClass lookup(Class c) { return new ObjectStreamClass(c); }
		public virtual string getName() { return cl.getName(); }
		public virtual Class forClass() { return cl; }
		public virtual long getSerialVersionUID() { return 0; }
	}
}
