// Stand-in for java.util.zip (ZipFile, ZipEntry, ZipInputStream, ZipOutputStream, CRC32) and java.util.jar (JarFile, Manifest, Attributes), over System.IO.Compression; ZipOutputStream over SharpZipLib.
using java.lang;

namespace java.util.zip
{
	public interface Checksum
	{
		void update(int b);
		void update(byte[] b, int off, int len);
		long getValue();
		void reset();
	}

	public class CRC32 : java.lang.Object, Checksum
	{
		private static readonly uint[] table = makeTable();
		private uint crc = 0xFFFFFFFF;
		private static uint[] makeTable()
		{
			var t = new uint[256];
			for (uint n = 0; n < 256; n++) { uint c = n; for (int k = 0; k < 8; k++) c = (c & 1) != 0 ? 0xEDB88320 ^ (c >> 1) : c >> 1; t[n] = c; }
			return t;
		}
		public virtual void update(int b) { crc = table[(crc ^ (uint)b) & 0xFF] ^ (crc >> 8); }
		public virtual void update(byte[] b) { update(b, 0, b.Length); }
		public virtual void update(byte[] b, int off, int len) { for (int i = off; i < off + len; i++) crc = table[(crc ^ b[i]) & 0xFF] ^ (crc >> 8); }
		public virtual long getValue() { return ~crc & 0xFFFFFFFFL; }
		public virtual void reset() { crc = 0xFFFFFFFF; }
	}

	public class ZipEntry : java.lang.Object, Cloneable.__Interface
	{
		public const int STORED = 0;
		public const int DEFLATED = 8;
		private readonly string name;
		internal long size = -1, csize = -1, crc = -1, time = -1;
		internal int method = -1;
		private string comment;
		private byte[] extra;

		public ZipEntry(string name)
		{
			if (name == null) throw new NullPointerException("name");
			if (name.Length > 0xFFFF) throw new IllegalArgumentException("entry name too long");
			this.name = name;
		}
		public ZipEntry(ZipEntry e) { name = e.name; size = e.size; csize = e.csize; crc = e.crc; time = e.time; method = e.method; comment = e.comment; extra = e.extra; }
		public virtual string getName() { return name; }
		public virtual bool isDirectory() { return name.EndsWith("/"); }
		public virtual long getSize() { return size; }
		public virtual void setSize(long s) { if (s < 0) throw new IllegalArgumentException("invalid entry size"); size = s; }
		public virtual long getCompressedSize() { return csize; }
		public virtual void setCompressedSize(long s) { csize = s; }
		public virtual long getCrc() { return crc; }
		public virtual void setCrc(long c) { crc = c; }
		public virtual int getMethod() { return method; }
		public virtual void setMethod(int m) { if (m != STORED && m != DEFLATED) throw new IllegalArgumentException("invalid compression method"); method = m; }
		public virtual long getTime() { return time; }
		public virtual void setTime(long t) { time = t; }
		public virtual string getComment() { return comment; }
		public virtual void setComment(string c) { comment = c; }
		public virtual byte[] getExtra() { return extra; }
		public virtual void setExtra(byte[] e) { extra = e; }
		public override string toString() { return name; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(name); }
		public override object clone() { return new ZipEntry(this); }
	}

	/// <summary>java.util.zip.ZipFile over System.IO.Compression.ZipArchive (entries in archive order).</summary>
	public class ZipFile : java.lang.Object, java.io.Closeable
	{
		public const int OPEN_READ = 1;
		private readonly string path;
		private global::System.IO.Compression.ZipArchive archive;
		private global::System.IO.FileStream fs;

		public ZipFile(string name)
		{
			if (name == null) throw new NullPointerException();
			path = name;
			try
			{
				fs = new global::System.IO.FileStream(name, global::System.IO.FileMode.Open, global::System.IO.FileAccess.Read, global::System.IO.FileShare.Read);
				archive = new global::System.IO.Compression.ZipArchive(fs, global::System.IO.Compression.ZipArchiveMode.Read, false);
			}
			catch (global::System.IO.FileNotFoundException) { throw new java.io.FileNotFoundException(name + " (No such file or directory)"); }
			catch (global::System.IO.DirectoryNotFoundException) { throw new java.io.FileNotFoundException(name + " (No such file or directory)"); }
			catch (global::System.IO.InvalidDataException e) { fs?.Dispose(); throw new ZipException(e.Message); }
		}
		public ZipFile(java.io.File file) : this(file.getPath()) { }
		public ZipFile(java.io.File file, int mode) : this(file.getPath()) { }

		private void ensureOpen() { if (archive == null) throw new IllegalStateException("zip file closed"); }

		private static ZipEntry toEntry(global::System.IO.Compression.ZipArchiveEntry e)
		{
			var z = new ZipEntry(e.FullName);
			z.size = e.Length;
			z.csize = e.CompressedLength;
			z.method = e.Length == e.CompressedLength ? ZipEntry.STORED : ZipEntry.DEFLATED;
			try { z.time = java.lang.System.currentTimeMillis() - (long)(global::System.DateTimeOffset.UtcNow - e.LastWriteTime).TotalMilliseconds; } catch (global::System.Exception) { }
			return z;
		}

		public virtual string getName() { return path; }
		public virtual int size() { ensureOpen(); return archive.Entries.Count; }
		public virtual ZipEntry getEntry(string name)
		{
			ensureOpen();
			var e = archive.GetEntry(name) ?? archive.GetEntry(name + "/");
			return e == null ? null : toEntry(e);
		}
		public virtual Enumeration entries()
		{
			ensureOpen();
			var v = new Vector();
			foreach (var e in archive.Entries) v.add(toEntry(e));
			return v.elements();
		}
		public virtual java.io.InputStream getInputStream(ZipEntry entry)
		{
			if (entry == null) throw new NullPointerException("entry");
			ensureOpen();
			var e = archive.GetEntry(entry.getName());
			if (e == null) return null;
			var ms = new global::System.IO.MemoryStream();
			lock (archive) using (var s = e.Open()) s.CopyTo(ms);
			ms.Position = 0;
			return new java.io.InputStreamWrapper(ms);
		}
		public virtual void close() { archive?.Dispose(); fs?.Dispose(); archive = null; fs = null; }
	}

	/// <summary>Reads zip entries sequentially (the whole stream is buffered, then read through ZipArchive).</summary>
	public class ZipInputStream : java.io.InputStream
	{
		private readonly global::System.IO.Compression.ZipArchive archive;
		private int index = -1;
		private java.io.InputStream current;
		public ZipInputStream(java.io.InputStream @in)
		{
			var ms = new global::System.IO.MemoryStream(@in.readAllBytes());
			try { archive = new global::System.IO.Compression.ZipArchive(ms, global::System.IO.Compression.ZipArchiveMode.Read); }
			catch (global::System.IO.InvalidDataException e) { throw new ZipException(e.Message); }
		}
		public virtual ZipEntry getNextEntry()
		{
			index++;
			if (index >= archive.Entries.Count) { current = null; return null; }
			var e = archive.Entries[index];
			var ms = new global::System.IO.MemoryStream();
			using (var s = e.Open()) s.CopyTo(ms);
			ms.Position = 0;
			current = new java.io.InputStreamWrapper(ms);
			var z = new ZipEntry(e.FullName);
			z.size = e.Length; z.csize = e.CompressedLength;
			return z;
		}
		public virtual void closeEntry() { current = null; }
		public override int read() { return current == null ? -1 : current.read(); }
		public override int read(byte[] b, int off, int len) { return current == null ? -1 : current.read(b, off, len); }
		public override int available() { return current == null ? 0 : 1; }
		public override void close() { archive.Dispose(); }
	}

	/// <summary>Writes a zip archive to a Java output stream through SharpZipLib (each entry is buffered, so that a
	/// STORED one is written with its CRC and sizes in its local header; built in memory, flushed on finish/close).</summary>
	public class ZipOutputStream : java.io.OutputStream
	{
		public const int STORED = ZipEntry.STORED;
		public const int DEFLATED = ZipEntry.DEFLATED;
		private readonly java.io.OutputStream @out;
		private readonly global::System.IO.MemoryStream buffer = new global::System.IO.MemoryStream();
		private readonly global::ICSharpCode.SharpZipLib.Zip.ZipOutputStream archive;
		private global::System.IO.MemoryStream entryStream;
		private global::ICSharpCode.SharpZipLib.Zip.ZipEntry entry;
		private int method = DEFLATED;
		private bool finished;
		private readonly global::System.Collections.Generic.HashSet<string> names = new global::System.Collections.Generic.HashSet<string>();

		public ZipOutputStream(java.io.OutputStream @out)
		{
			this.@out = @out;
			archive = new global::ICSharpCode.SharpZipLib.Zip.ZipOutputStream(buffer) { IsStreamOwner = false, UseZip64 = global::ICSharpCode.SharpZipLib.Zip.UseZip64.Off };
		}
		public virtual void setMethod(int m) { method = m; }
		public virtual void setLevel(int level) { }
		public virtual void setComment(string c) { }
		public virtual void putNextEntry(ZipEntry e)
		{
			closeEntry();
			if (!names.Add(e.getName())) throw new ZipException("duplicate entry: " + e.getName());
			int m = e.getMethod() >= 0 ? e.getMethod() : method;
			entry = new global::ICSharpCode.SharpZipLib.Zip.ZipEntry(e.getName());
			entry.CompressionMethod = m == STORED ? global::ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored : global::ICSharpCode.SharpZipLib.Zip.CompressionMethod.Deflated;
			if (e.getTime() > 0) { try { entry.DateTime = global::System.DateTimeOffset.FromUnixTimeMilliseconds(e.getTime()).LocalDateTime; } catch (global::System.Exception) { } }
			entryStream = new global::System.IO.MemoryStream();
		}
		public virtual void closeEntry()
		{
			if (entryStream == null) return;
			byte[] data = entryStream.ToArray();
			var crc = new CRC32();
			crc.update(data, 0, data.Length);
			entry.Size = data.Length;
			entry.Crc = crc.getValue();
			if (entry.CompressionMethod == global::ICSharpCode.SharpZipLib.Zip.CompressionMethod.Stored) entry.CompressedSize = data.Length;
			archive.PutNextEntry(entry);
			archive.Write(data, 0, data.Length);
			archive.CloseEntry();
			entryStream = null;
			entry = null;
		}
		public override void write(int b) { if (entryStream == null) throw new ZipException("no current ZIP entry"); entryStream.WriteByte((byte)b); }
		public override void write(byte[] b, int off, int len) { if (entryStream == null) throw new ZipException("no current ZIP entry"); entryStream.Write(b, off, len); }
		public virtual void finish()
		{
			if (finished) return;
			closeEntry();
			archive.Finish();
			byte[] data = buffer.ToArray();
			@out.write(data, 0, data.Length);
			@out.flush();
			finished = true;
		}
		public override void close() { finish(); @out.close(); }
	}
}

namespace java.util.jar
{
	public class Attributes : java.lang.Object, Map, Cloneable.__Interface
	{
		private readonly LinkedHashMap map = new LinkedHashMap();

		public sealed class Name : java.lang.Object
		{
			public static readonly Name MANIFEST_VERSION = new Name("Manifest-Version");
			public static readonly Name MAIN_CLASS = new Name("Main-Class");
			public static readonly Name CLASS_PATH = new Name("Class-Path");
			public static readonly Name IMPLEMENTATION_VERSION = new Name("Implementation-Version");
			public static readonly Name IMPLEMENTATION_TITLE = new Name("Implementation-Title");
			public static readonly Name IMPLEMENTATION_VENDOR = new Name("Implementation-Vendor");
			public static readonly Name SPECIFICATION_VERSION = new Name("Specification-Version");
			private readonly string name;
			public Name(string name) { if (name == null) throw new NullPointerException("name"); this.name = name; }
			public override bool equals(object o) { return o is Name n && string.Equals(n.name, name, global::System.StringComparison.OrdinalIgnoreCase); }
			public override int hashCode() { return java.lang.String.instancehelper_hashCode(name.ToLowerInvariant()); }
			public override string toString() { return name; }
		}

		public Attributes() { }
		public virtual string getValue(string name) { return (string)map.get(new Name(name)); }
		public virtual string getValue(Name name) { return (string)map.get(name); }
		public virtual string putValue(string name, string value) { return (string)map.put(new Name(name), value); }
		public virtual int size() { return map.size(); }
		public virtual bool isEmpty() { return map.isEmpty(); }
		public virtual bool containsKey(object key) { return map.containsKey(key); }
		public virtual bool containsValue(object value) { return map.containsValue(value); }
		public virtual object get(object key) { return map.get(key); }
		public virtual object put(object key, object value) { return map.put((Name)key, (string)value); }
		public virtual object remove(object key) { return map.remove(key); }
		public virtual void putAll(Map m) { map.putAll(m); }
		public virtual void clear() { map.clear(); }
		public virtual Set keySet() { return map.keySet(); }
		public virtual Collection values() { return map.values(); }
		public virtual Set entrySet() { return map.entrySet(); }
	}

	public class Manifest : java.lang.Object, Cloneable.__Interface
	{
		private readonly Attributes main = new Attributes();
		private readonly HashMap entries = new HashMap();
		public Manifest() { }
		public Manifest(java.io.InputStream @is) { read(@is); }
		public virtual Attributes getMainAttributes() { return main; }
		public virtual Map getEntries() { return entries; }
		public virtual Attributes getAttributes(string name) { return (Attributes)entries.get(name); }
		public virtual void read(java.io.InputStream @is)
		{
			var r = new java.io.BufferedReader(new java.io.InputStreamReader(@is, "UTF-8"));
			Attributes current = main;
			string line, lastName = null;
			while ((line = r.readLine()) != null)
			{
				if (line.Length == 0) { current = null; lastName = null; continue; }
				if (line.StartsWith(" ") && lastName != null && current != null)
				{
					current.putValue(lastName, current.getValue(lastName) + line.Substring(1));
					continue;
				}
				int c = line.IndexOf(": ", global::System.StringComparison.Ordinal);
				if (c <= 0) throw new java.io.IOException("invalid header field");
				string name = line.Substring(0, c), value = line.Substring(c + 2);
				if (current == null)
				{
					if (!name.Equals("Name", global::System.StringComparison.OrdinalIgnoreCase)) throw new java.io.IOException("invalid manifest format");
					current = new Attributes();
					entries.put(value, current);
					lastName = null;
					continue;
				}
				current.putValue(name, value);
				lastName = name;
			}
		}
	}

	public class JarEntry : java.util.zip.ZipEntry
	{
		public JarEntry(string name) : base(name) { }
		public JarEntry(java.util.zip.ZipEntry e) : base(e) { }
	}

	public class JarFile : java.util.zip.ZipFile
	{
		public const string MANIFEST_NAME = "META-INF/MANIFEST.MF";
		public JarFile(string name) : base(name) { }
		public JarFile(java.io.File file) : base(file) { }
		public JarFile(java.io.File file, bool verify) : base(file) { }
		public virtual Manifest getManifest()
		{
			var e = getEntry(MANIFEST_NAME);
			if (e == null) return null;
			var s = getInputStream(e);
			try { return new Manifest(s); } finally { s.close(); }
		}
		public virtual JarEntry getJarEntry(string name) { var e = getEntry(name); return e == null ? null : new JarEntry(e); }
	}
}
