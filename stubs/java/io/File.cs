// Stand-in for java.io.File, over System.IO.File/Directory/Path (both '/' and '\' count as separators, as the product's paths use both).
using java.lang;

namespace java.io
{
	public interface FileFilter
	{
		bool accept(File f);
	}

	public interface FilenameFilter
	{
		bool accept(File dir, string name);
	}

	[global::System.Serializable]
	public class File : java.lang.Object, Comparable, Serializable.__Interface
	{
		public static readonly char separatorChar = global::System.IO.Path.DirectorySeparatorChar;
		public static readonly string separator = separatorChar.ToString();
		public static readonly char pathSeparatorChar = global::System.IO.Path.PathSeparator;
		public static readonly string pathSeparator = pathSeparatorChar.ToString();

		private static readonly global::System.Collections.Generic.List<string> deleteOnExitList = new global::System.Collections.Generic.List<string>();
		private readonly string path;

		public File(string pathname)
		{
			if (pathname == null) throw new NullPointerException();
			path = normalize(pathname);
		}
		public File(string parent, string child)
		{
			if (child == null) throw new NullPointerException();
			path = parent == null ? normalize(child) : join(normalize(parent), normalize(child));
		}
		public File(File parent, string child)
		{
			if (child == null) throw new NullPointerException();
			path = parent == null ? normalize(child) : join(parent.path, normalize(child));
		}
		public File(java.net.URI uri)
		{
			if (!"file".Equals(uri.getScheme(), global::System.StringComparison.OrdinalIgnoreCase)) throw new IllegalArgumentException("URI scheme is not \"file\"");
			path = normalize(new global::System.Uri(uri.toString()).LocalPath);
		}

		private static bool isSep(char c) { return c == '/' || c == '\\'; }

		private static string normalize(string p)
		{
			if (p.Length > 1 && isSep(p[p.Length - 1]) && !(p.Length == 3 && p[1] == ':'))
			{
				int e = p.Length;
				while (e > 1 && isSep(p[e - 1])) e--;
				p = p.Substring(0, e);
			}
			return p;
		}

		private static string join(string parent, string child)
		{
			if (parent.Length == 0) return separator + child;
			if (isSep(parent[parent.Length - 1])) return parent + child;
			if (child.Length > 0 && isSep(child[0])) return parent + child;
			return parent + separator + child;
		}

		private int lastSep()
		{
			for (int i = path.Length - 1; i >= 0; i--) if (isSep(path[i])) return i;
			return -1;
		}

		public virtual string getName() { int i = lastSep(); return i < 0 ? path : path.Substring(i + 1); }
		public virtual string getPath() { return path; }
		public virtual string getParent()
		{
			int i = lastSep();
			if (i < 0) return null;
			if (i == 0) return path.Length > 1 ? path.Substring(0, 1) : null;
			return path.Substring(0, i);
		}
		public virtual File getParentFile() { string p = getParent(); return p == null ? null : new File(p); }
		public virtual bool isAbsolute() { return global::System.IO.Path.IsPathRooted(path); }
		public virtual string getAbsolutePath() { return path.Length == 0 ? global::System.IO.Directory.GetCurrentDirectory() : global::System.IO.Path.GetFullPath(path); }
		public virtual File getAbsoluteFile() { return new File(getAbsolutePath()); }
		public virtual string getCanonicalPath()
		{
			try { return normalize(global::System.IO.Path.GetFullPath(getAbsolutePath())); }
			catch (global::System.Exception e) { throw new IOException(e.Message); }
		}
		public virtual File getCanonicalFile() { return new File(getCanonicalPath()); }

		public virtual bool exists() { return path.Length > 0 && (global::System.IO.File.Exists(path) || global::System.IO.Directory.Exists(path)); }
		public virtual bool isFile() { return global::System.IO.File.Exists(path); }
		public virtual bool isDirectory() { return path.Length > 0 && global::System.IO.Directory.Exists(path); }
		public virtual bool isHidden() { return getName().StartsWith("."); }
		public virtual bool canRead() { return exists(); }
		public virtual bool canWrite()
		{
			if (isDirectory()) return true;
			return isFile() && (new global::System.IO.FileInfo(path).Attributes & global::System.IO.FileAttributes.ReadOnly) == 0;
		}
		public virtual bool canExecute() { return exists(); }
		public virtual long length() { return isFile() ? new global::System.IO.FileInfo(path).Length : 0L; }
		public virtual long lastModified()
		{
			if (!exists()) return 0L;
			var t = isFile() ? global::System.IO.File.GetLastWriteTimeUtc(path) : global::System.IO.Directory.GetLastWriteTimeUtc(path);
			return (long)(t - new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc)).TotalMilliseconds;
		}
		public virtual bool setLastModified(long time)
		{
			if (!exists()) return false;
			var t = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc).AddMilliseconds(time);
			if (isFile()) global::System.IO.File.SetLastWriteTimeUtc(path, t); else global::System.IO.Directory.SetLastWriteTimeUtc(path, t);
			return true;
		}
		public virtual bool setReadOnly() { if (!isFile()) return false; new global::System.IO.FileInfo(path).IsReadOnly = true; return true; }
		public virtual bool setWritable(bool w) { if (!isFile()) return exists(); new global::System.IO.FileInfo(path).IsReadOnly = !w; return true; }
		public virtual bool setExecutable(bool e) { return exists(); }
		public virtual bool setReadable(bool r) { return exists(); }

		public virtual bool createNewFile()
		{
			try
			{
				using (new global::System.IO.FileStream(path, global::System.IO.FileMode.CreateNew)) { }
				return true;
			}
			catch (global::System.IO.DirectoryNotFoundException) { throw new IOException("No such file or directory"); }
			catch (global::System.UnauthorizedAccessException) { throw new IOException("Permission denied"); }
			catch (global::System.IO.IOException) { return false; }
		}
		public virtual bool delete()
		{
			try
			{
				if (global::System.IO.File.Exists(path)) { global::System.IO.File.Delete(path); return true; }
				if (global::System.IO.Directory.Exists(path))
				{
					if (global::System.IO.Directory.EnumerateFileSystemEntries(path).GetEnumerator().MoveNext()) return false;
					global::System.IO.Directory.Delete(path); return true;
				}
			}
			catch (global::System.Exception) { }
			return false;
		}
		public virtual void deleteOnExit()
		{
			lock (deleteOnExitList)
			{
				if (deleteOnExitList.Count == 0)
					global::System.AppDomain.CurrentDomain.ProcessExit += (s, e) =>
					{
						lock (deleteOnExitList) for (int i = deleteOnExitList.Count - 1; i >= 0; i--) new File(deleteOnExitList[i]).delete();
					};
				deleteOnExitList.Add(getAbsolutePath());
			}
		}
		public virtual bool mkdir()
		{
			if (exists()) return false;
			string parent = getParent();
			if (parent != null && !global::System.IO.Directory.Exists(parent)) return false;
			try { global::System.IO.Directory.CreateDirectory(path); return true; } catch (global::System.Exception) { return false; }
		}
		public virtual bool mkdirs()
		{
			if (exists()) return false;
			try { global::System.IO.Directory.CreateDirectory(path); return true; } catch (global::System.Exception) { return false; }
		}
		public virtual bool renameTo(File dest)
		{
			if (dest == null) throw new NullPointerException();
			try
			{
				if (global::System.IO.File.Exists(path))
				{
					if (global::System.IO.File.Exists(dest.path)) global::System.IO.File.Delete(dest.path);
					global::System.IO.File.Move(path, dest.path); return true;
				}
				if (global::System.IO.Directory.Exists(path)) { global::System.IO.Directory.Move(path, dest.path); return true; }
			}
			catch (global::System.Exception) { }
			return false;
		}
		public virtual string[] list()
		{
			if (!isDirectory()) return null;
			var l = new global::System.Collections.Generic.List<string>();
			foreach (string e in global::System.IO.Directory.GetFileSystemEntries(path)) l.Add(global::System.IO.Path.GetFileName(e));
			return l.ToArray();
		}
		public virtual string[] list(FilenameFilter filter)
		{
			string[] all = list();
			if (all == null || filter == null) return all;
			var l = new global::System.Collections.Generic.List<string>();
			foreach (string n in all) if (filter.accept(this, n)) l.Add(n);
			return l.ToArray();
		}
		public virtual File[] listFiles()
		{
			string[] n = list();
			if (n == null) return null;
			var r = new File[n.Length];
			for (int i = 0; i < n.Length; i++) r[i] = new File(this, n[i]);
			return r;
		}
		public virtual File[] listFiles(FileFilter filter)
		{
			File[] all = listFiles();
			if (all == null || filter == null) return all;
			var l = new global::System.Collections.Generic.List<File>();
			foreach (File f in all) if (filter.accept(f)) l.Add(f);
			return l.ToArray();
		}
		public virtual File[] listFiles(FilenameFilter filter)
		{
			string[] n = list(filter);
			if (n == null) return null;
			var r = new File[n.Length];
			for (int i = 0; i < n.Length; i++) r[i] = new File(this, n[i]);
			return r;
		}
		public static File[] listRoots()
		{
			var d = global::System.IO.Directory.GetLogicalDrives();
			var r = new File[d.Length];
			for (int i = 0; i < d.Length; i++) r[i] = new File(d[i]);
			return r;
		}
		public virtual long getFreeSpace() { return 0; }
		public virtual long getTotalSpace() { return 0; }
		public virtual long getUsableSpace() { return 0; }

		public virtual java.net.URI toURI()
		{
			string abs = getAbsolutePath().Replace('\\', '/');
			if (!abs.StartsWith("/")) abs = "/" + abs;
			if (isDirectory() && !abs.EndsWith("/")) abs += "/";
			return new java.net.URI("file", null, abs, null);
		}
		public virtual java.net.URL toURL() { return toURI().toURL(); }
		public virtual java.nio.file.Path toPath() { return java.nio.file.Paths.get(path); }

		public static File createTempFile(string prefix, string suffix) { return createTempFile(prefix, suffix, null); }
		public static File createTempFile(string prefix, string suffix, File directory)
		{
			if (prefix == null) throw new NullPointerException();
			if (prefix.Length < 3) throw new IllegalArgumentException("Prefix string too short");
			string dir = directory != null ? directory.getPath() : java.lang.System.getProperty("java.io.tmpdir");
			var rnd = new global::System.Random();
			for (; ; )
			{
				string name = prefix + ((long)rnd.Next() * 1000 + rnd.Next(1000)).ToString() + (suffix ?? ".tmp");
				var f = new File(dir, name);
				if (f.createNewFile()) return f;
			}
		}

		public virtual int compareTo(object o) { return string.CompareOrdinal(path, ((File)o).path); }
		public override bool equals(object o) { return o is File f && f.path == path; }
		public override int hashCode() { return java.lang.String.instancehelper_hashCode(path) ^ 1234321; }
		public override string toString() { return path; }
	}
}
