// Stand-in for java.nio (ByteBuffer, ByteOrder, channels.FileChannel, file.Path/Paths/Files), over System.IO.
using java.lang;

namespace java.nio
{
	public sealed class ByteOrder : java.lang.Object
	{
		public static readonly ByteOrder BIG_ENDIAN = new ByteOrder("BIG_ENDIAN");
		public static readonly ByteOrder LITTLE_ENDIAN = new ByteOrder("LITTLE_ENDIAN");
		private readonly string name;
		private ByteOrder(string n) { name = n; }
		public static ByteOrder nativeOrder() { return global::System.BitConverter.IsLittleEndian ? LITTLE_ENDIAN : BIG_ENDIAN; }
		public override string toString() { return name; }
	}

	public abstract class Buffer : java.lang.Object
	{
		protected internal int _position, _limit, _capacity, _mark = -1;
		public int capacity() { return _capacity; }
		public int position() { return _position; }
		public int limit() { return _limit; }
		public int remaining() { return _limit - _position; }
		public bool hasRemaining() { return _position < _limit; }
		public Buffer position(int p) { if (p < 0 || p > _limit) throw new IllegalArgumentException(); _position = p; if (_mark > p) _mark = -1; return this; }
		public Buffer limit(int l) { if (l < 0 || l > _capacity) throw new IllegalArgumentException(); _limit = l; if (_position > l) _position = l; return this; }
		public Buffer flip() { _limit = _position; _position = 0; _mark = -1; return this; }
		public Buffer rewind() { _position = 0; _mark = -1; return this; }
		public Buffer clear() { _position = 0; _limit = _capacity; _mark = -1; return this; }
		public Buffer mark() { _mark = _position; return this; }
		public Buffer reset() { if (_mark < 0) throw new InvalidMarkException(); _position = _mark; return this; }
	}

	public class ByteBuffer : Buffer, Comparable
	{
		private readonly byte[] hb;
		private readonly int offset;
		private bool bigEndian = true;

		private ByteBuffer(byte[] b, int off, int pos, int lim, int cap) { hb = b; offset = off; _position = pos; _limit = lim; _capacity = cap; }

		public static ByteBuffer allocate(int capacity) { if (capacity < 0) throw new IllegalArgumentException(); return new ByteBuffer(new byte[capacity], 0, 0, capacity, capacity); }
		public static ByteBuffer allocateDirect(int capacity) { return allocate(capacity); }
		public static ByteBuffer wrap(byte[] array) { return new ByteBuffer(array, 0, 0, array.Length, array.Length); }
		public static ByteBuffer wrap(byte[] array, int off, int len) { return new ByteBuffer(array, 0, off, off + len, array.Length); }

		public ByteOrder order() { return bigEndian ? ByteOrder.BIG_ENDIAN : ByteOrder.LITTLE_ENDIAN; }
		public ByteBuffer order(ByteOrder bo) { bigEndian = bo == ByteOrder.BIG_ENDIAN; return this; }
		public bool hasArray() { return true; }
		public byte[] array() { return hb; }
		public int arrayOffset() { return offset; }
		public ByteBuffer slice() { return new ByteBuffer(hb, offset + _position, 0, remaining(), remaining()) { bigEndian = true }; }
		public ByteBuffer duplicate() { return new ByteBuffer(hb, offset, _position, _limit, _capacity) { bigEndian = bigEndian, _mark = _mark }; }
		public ByteBuffer asReadOnlyBuffer() { return duplicate(); }

		private int next(int n) { if (_limit - _position < n) throw new BufferUnderflowException(); int p = _position; _position += n; return p; }
		private int nextPut(int n) { if (_limit - _position < n) throw new BufferOverflowException(); int p = _position; _position += n; return p; }
		private int idx(int i, int n) { if (i < 0 || n > _limit - i) throw new IndexOutOfBoundsException(); return i; }

		private long rd(int i, int n)
		{
			long v = 0;
			for (int k = 0; k < n; k++) v = bigEndian ? (v << 8) | hb[offset + i + k] : v | ((long)hb[offset + i + k] << (8 * k));
			return v;
		}
		private void wr(int i, int n, long v)
		{
			for (int k = 0; k < n; k++) hb[offset + i + k] = (byte)(bigEndian ? v >> (8 * (n - 1 - k)) : v >> (8 * k));
		}

		public byte get() { return hb[offset + next(1)]; }
		public byte get(int i) { return hb[offset + idx(i, 1)]; }
		public ByteBuffer get(byte[] dst) { return get(dst, 0, dst.Length); }
		public ByteBuffer get(byte[] dst, int off, int len) { int p = next(len); global::System.Array.Copy(hb, offset + p, dst, off, len); return this; }
		public ByteBuffer put(byte b) { hb[offset + nextPut(1)] = b; return this; }
		public ByteBuffer put(int i, byte b) { hb[offset + idx(i, 1)] = b; return this; }
		public ByteBuffer put(byte[] src) { return put(src, 0, src.Length); }
		public ByteBuffer put(byte[] src, int off, int len) { int p = nextPut(len); global::System.Array.Copy(src, off, hb, offset + p, len); return this; }
		public ByteBuffer put(ByteBuffer src) { byte[] b = new byte[src.remaining()]; src.get(b); return put(b); }
		public short getShort() { return (short)rd(next(2), 2); }
		public short getShort(int i) { return (short)rd(idx(i, 2), 2); }
		public ByteBuffer putShort(short v) { wr(nextPut(2), 2, v); return this; }
		public ByteBuffer putShort(int i, short v) { wr(idx(i, 2), 2, v); return this; }
		public char getChar() { return (char)rd(next(2), 2); }
		public ByteBuffer putChar(char v) { wr(nextPut(2), 2, v); return this; }
		public int getInt() { return (int)rd(next(4), 4); }
		public int getInt(int i) { return (int)rd(idx(i, 4), 4); }
		public ByteBuffer putInt(int v) { wr(nextPut(4), 4, v); return this; }
		public ByteBuffer putInt(int i, int v) { wr(idx(i, 4), 4, v); return this; }
		public long getLong() { return rd(next(8), 8); }
		public long getLong(int i) { return rd(idx(i, 8), 8); }
		public ByteBuffer putLong(long v) { wr(nextPut(8), 8, v); return this; }
		public ByteBuffer putLong(int i, long v) { wr(idx(i, 8), 8, v); return this; }
		public ByteBuffer compact()
		{
			int n = remaining();
			global::System.Array.Copy(hb, offset + _position, hb, offset, n);
			_position = n; _limit = _capacity; _mark = -1;
			return this;
		}
		public int compareTo(object o)
		{
			var b = (ByteBuffer)o;
			int n = _position + global::System.Math.Min(remaining(), b.remaining());
			for (int i = _position, j = b._position; i < n; i++, j++)
			{
				int c = (sbyte)get(i) - (sbyte)b.get(j);
				if (c != 0) return c;
			}
			return remaining() - b.remaining();
		}
		public override bool equals(object o) { return o is ByteBuffer b && compareTo(b) == 0; }
		public override int hashCode() { int h = 1; for (int i = _limit - 1; i >= _position; i--) h = 31 * h + (sbyte)get(i); return h; }
		public override string toString() { return "java.nio.HeapByteBuffer[pos=" + _position + " lim=" + _limit + " cap=" + _capacity + "]"; }
	}

	[global::System.Serializable] public class BufferOverflowException : RuntimeException { public BufferOverflowException() { } }
	[global::System.Serializable] public class BufferUnderflowException : RuntimeException { public BufferUnderflowException() { } }
	[global::System.Serializable] public class InvalidMarkException : IllegalStateException { public InvalidMarkException() { } }
	[global::System.Serializable] public class ReadOnlyBufferException : UnsupportedOperationException { public ReadOnlyBufferException() { } }
}

namespace java.nio.channels
{
	public interface Channel : java.io.Closeable
	{
		bool isOpen();
	}

	/// <summary>java.nio.channels.FileChannel over a FileStream.</summary>
	public class FileChannel : java.lang.Object, Channel
	{
		private readonly global::System.IO.FileStream fs;
		public FileChannel(global::System.IO.FileStream fs) { this.fs = fs; }
		public virtual long size() { try { return fs.Length; } catch (global::System.ObjectDisposedException) { throw new ClosedChannelException(); } }
		public virtual long position() { return fs.Position; }
		public virtual FileChannel position(long p) { fs.Position = p; return this; }
		public virtual bool isOpen() { return fs.CanRead || fs.CanWrite; }
		public virtual void close() { fs.Dispose(); }
		public virtual void force(bool metaData) { fs.Flush(true); }
		public virtual FileChannel truncate(long size) { if (size < fs.Length) fs.SetLength(size); return this; }
		public virtual int read(java.nio.ByteBuffer dst)
		{
			byte[] b = new byte[dst.remaining()];
			int n = fs.Read(b, 0, b.Length);
			if (n <= 0) return b.Length == 0 ? 0 : -1;
			dst.put(b, 0, n);
			return n;
		}
		public virtual int write(java.nio.ByteBuffer src)
		{
			byte[] b = new byte[src.remaining()];
			src.get(b);
			fs.Write(b, 0, b.Length);
			return b.Length;
		}
		public virtual long transferFrom(FileChannel src, long position, long count)
		{
			long start = src.fs.Position;
			fs.Position = position;
			byte[] buf = new byte[65536];
			long done = 0;
			while (done < count)
			{
				int n = src.fs.Read(buf, 0, (int)global::System.Math.Min(buf.Length, count - done));
				if (n <= 0) break;
				fs.Write(buf, 0, n);
				done += n;
			}
			return done;
		}
		public virtual long transferTo(long position, long count, FileChannel target)
		{
			long save = fs.Position;
			fs.Position = position;
			long r = target.transferFrom(this, target.fs.Position, count);
			fs.Position = save;
			return r;
		}
	}

	[global::System.Serializable] public class ClosedChannelException : java.io.IOException { public ClosedChannelException() { } }
}

namespace java.nio.file
{
	public interface Path : Comparable, java.lang.Iterable
	{
		Path getFileName();
		Path getParent();
		Path resolve(string other);
		Path toAbsolutePath();
		java.io.File toFile();
		string toString();
	}

	internal sealed class PathImpl : java.lang.Object, Path
	{
		private readonly string p;
		internal PathImpl(string p) { this.p = p; }
		public Path getFileName() { return new PathImpl(global::System.IO.Path.GetFileName(p)); }
		public Path getParent() { string d = global::System.IO.Path.GetDirectoryName(p); return string.IsNullOrEmpty(d) ? null : new PathImpl(d); }
		public Path resolve(string other) { return new PathImpl(global::System.IO.Path.Combine(p, other)); }
		public Path toAbsolutePath() { return new PathImpl(global::System.IO.Path.GetFullPath(p)); }
		public java.io.File toFile() { return new java.io.File(p); }
		public java.util.Iterator iterator()
		{
			var l = new java.util.ArrayList();
			foreach (string s in p.Split(new[] { '/', '\\' }, global::System.StringSplitOptions.RemoveEmptyEntries)) l.add(new PathImpl(s));
			return l.iterator();
		}
		public int compareTo(object o) { return string.CompareOrdinal(p, o.ToString()); }
		public override string toString() { return p; }
		public override bool equals(object o) { return o is PathImpl x && x.p == p; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(p); }
	}

	public static class Paths
	{
		public static Path get(string first, params string[] more)
		{
			string p = first;
			if (more != null) foreach (string m in more) p = global::System.IO.Path.Combine(p, m);
			return new PathImpl(p);
		}
		public static Path get(java.net.URI uri) { return new PathImpl(new global::System.Uri(uri.toString()).LocalPath); }
	}

	public interface OpenOption { }
	public interface CopyOption { }

	public sealed class StandardOpenOption : java.lang.Object, OpenOption
	{
		public static readonly StandardOpenOption READ = new StandardOpenOption(), WRITE = new StandardOpenOption(), APPEND = new StandardOpenOption(),
			CREATE = new StandardOpenOption(), CREATE_NEW = new StandardOpenOption(), TRUNCATE_EXISTING = new StandardOpenOption();
	}

	public sealed class StandardCopyOption : java.lang.Object, CopyOption
	{
		public static readonly StandardCopyOption REPLACE_EXISTING = new StandardCopyOption(), ATOMIC_MOVE = new StandardCopyOption(), COPY_ATTRIBUTES = new StandardCopyOption();
	}

	public static class Files
	{
		private static string s(Path p) { return p.toString(); }
		private static T io<T>(global::System.Func<T> f, Path p)
		{
			try { return f(); }
			catch (global::System.IO.FileNotFoundException) { throw new NoSuchFileException(s(p)); }
			catch (global::System.IO.DirectoryNotFoundException) { throw new NoSuchFileException(s(p)); }
			catch (global::System.UnauthorizedAccessException) { throw new AccessDeniedException(s(p)); }
			catch (global::System.IO.IOException e) { throw new java.io.IOException(e.Message); }
		}
		public static byte[] readAllBytes(Path p) { return io(() => global::System.IO.File.ReadAllBytes(s(p)), p); }
		public static java.util.List readAllLines(Path p)
		{
			string[] lines = io(() => global::System.IO.File.ReadAllLines(s(p), new global::System.Text.UTF8Encoding(false)), p);
			return java.util.Arrays.asList((object[])lines);
		}
		public static Path write(Path p, byte[] bytes, params OpenOption[] options)
		{
			bool append = global::System.Array.IndexOf(options, StandardOpenOption.APPEND) >= 0;
			io(() => { using (var f = new global::System.IO.FileStream(s(p), append ? global::System.IO.FileMode.Append : global::System.IO.FileMode.Create)) f.Write(bytes, 0, bytes.Length); return 0; }, p);
			return p;
		}
		public static bool exists(Path p, params object[] options) { return global::System.IO.File.Exists(s(p)) || global::System.IO.Directory.Exists(s(p)); }
		public static bool notExists(Path p, params object[] options) { return !exists(p); }
		public static bool isDirectory(Path p, params object[] options) { return global::System.IO.Directory.Exists(s(p)); }
		public static bool isRegularFile(Path p, params object[] options) { return global::System.IO.File.Exists(s(p)); }
		public static long size(Path p) { return io(() => new global::System.IO.FileInfo(s(p)).Length, p); }
		public static void delete(Path p)
		{
			if (global::System.IO.File.Exists(s(p))) global::System.IO.File.Delete(s(p));
			else if (global::System.IO.Directory.Exists(s(p))) global::System.IO.Directory.Delete(s(p));
			else throw new NoSuchFileException(s(p));
		}
		public static bool deleteIfExists(Path p) { if (!exists(p)) return false; delete(p); return true; }
		public static Path createDirectories(Path p, params object[] attrs) { global::System.IO.Directory.CreateDirectory(s(p)); return p; }
		public static Path createDirectory(Path p, params object[] attrs)
		{
			if (exists(p)) throw new FileAlreadyExistsException(s(p));
			global::System.IO.Directory.CreateDirectory(s(p)); return p;
		}
		public static Path createTempFile(string prefix, string suffix, params object[] attrs) { return java.io.File.createTempFile(prefix ?? "tmp", suffix).toPath(); }
		public static Path copy(Path src, Path dst, params CopyOption[] options)
		{
			bool replace = global::System.Array.IndexOf(options, StandardCopyOption.REPLACE_EXISTING) >= 0;
			if (!replace && exists(dst)) throw new FileAlreadyExistsException(s(dst));
			io(() => { global::System.IO.File.Copy(s(src), s(dst), replace); return 0; }, src);
			return dst;
		}
		public static long copy(java.io.InputStream @in, Path target, params CopyOption[] options)
		{
			using (var f = new global::System.IO.FileStream(s(target), global::System.IO.FileMode.Create)) { var o = new java.io.OutputStreamWrapper(f); return @in.transferTo(o); }
		}
		public static Path move(Path src, Path dst, params CopyOption[] options)
		{
			if (global::System.IO.File.Exists(s(dst)) && global::System.Array.IndexOf(options, StandardCopyOption.REPLACE_EXISTING) >= 0) global::System.IO.File.Delete(s(dst));
			io(() => { global::System.IO.File.Move(s(src), s(dst)); return 0; }, src);
			return dst;
		}
		public static java.io.InputStream newInputStream(Path p, params OpenOption[] options) { return new java.io.FileInputStream(s(p)); }
		public static java.io.OutputStream newOutputStream(Path p, params OpenOption[] options) { return new java.io.FileOutputStream(s(p), global::System.Array.IndexOf(options, StandardOpenOption.APPEND) >= 0); }
	}

	[global::System.Serializable]
	public class FileSystemException : java.io.IOException
	{
		private readonly string file;
		public FileSystemException(string file) : base(file) { this.file = file; }
		public virtual string getFile() { return file; }
	}
	[global::System.Serializable] public class NoSuchFileException : FileSystemException { public NoSuchFileException(string file) : base(file) { } }
	[global::System.Serializable] public class FileAlreadyExistsException : FileSystemException { public FileAlreadyExistsException(string file) : base(file) { } }
	[global::System.Serializable] public class AccessDeniedException : FileSystemException { public AccessDeniedException(string file) : base(file) { } }
}
