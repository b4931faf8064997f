// Stand-in for java.lang.System, Thread, Runtime and Process, over System.Environment/System.Threading/System.Diagnostics.
using IKVM.Attributes;

namespace java.lang
{
	/// <summary>java.lang.System: standard streams, properties, environment, time, exit.</summary>
	public static class System
	{
		public static java.io.PrintStream @out = new java.io.PrintStream(new java.io.OutputStreamWrapper(global::System.Console.OpenStandardOutput()), true);
		public static java.io.PrintStream err = new java.io.PrintStream(new java.io.OutputStreamWrapper(global::System.Console.OpenStandardError()), true);
		public static java.io.InputStream @in = new java.io.InputStreamWrapper(global::System.Console.OpenStandardInput());

		private static java.util.Properties props;
		private static readonly object propLock = new object();

		private static bool isWindows()
		{
			var p = global::System.Environment.OSVersion.Platform;
			return p == global::System.PlatformID.Win32NT || p == global::System.PlatformID.Win32Windows;
		}

		private static java.util.Properties initProps()
		{
			var p = new java.util.Properties();
			bool win = isWindows();
			string home = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile);
			if (string.IsNullOrEmpty(home)) home = global::System.Environment.GetEnvironmentVariable("HOME") ?? "";
			string tmp = global::System.IO.Path.GetTempPath();
			p.setProperty("java.version", "1.8.0");
			p.setProperty("java.vendor", "IKVM stand-in");
			p.setProperty("java.specification.version", "1.8");
			p.setProperty("java.home", global::System.AppDomain.CurrentDomain.BaseDirectory);
			p.setProperty("java.class.path", "");
			p.setProperty("java.library.path", global::System.Environment.GetEnvironmentVariable(win ? "PATH" : "LD_LIBRARY_PATH") ?? "");
			p.setProperty("os.name", win ? "Windows" : (global::System.IO.File.Exists("/System/Library/CoreServices/SystemVersion.plist") ? "Mac OS X" : "Linux"));
			p.setProperty("os.version", global::System.Environment.OSVersion.Version.ToString());
			string arch = global::System.Runtime.InteropServices.RuntimeInformation.OSArchitecture.ToString().ToLowerInvariant();
			p.setProperty("os.arch", arch == "x64" ? "amd64" : arch);
			p.setProperty("sun.arch.data.model", global::System.IntPtr.Size == 8 ? "64" : "32");
			p.setProperty("file.separator", global::System.IO.Path.DirectorySeparatorChar.ToString());
			p.setProperty("path.separator", global::System.IO.Path.PathSeparator.ToString());
			p.setProperty("line.separator", global::System.Environment.NewLine);
			p.setProperty("user.home", home);
			p.setProperty("user.dir", global::System.IO.Directory.GetCurrentDirectory());
			p.setProperty("user.name", global::System.Environment.UserName ?? "");
			p.setProperty("java.io.tmpdir", tmp.EndsWith(global::System.IO.Path.DirectorySeparatorChar.ToString()) && tmp.Length > 1 ? tmp.Substring(0, tmp.Length - 1) : tmp);
			p.setProperty("file.encoding", "UTF-8");
			p.setProperty("user.language", global::System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
			return p;
		}

		private static java.util.Properties P()
		{
			lock (propLock)
			{
				if (props == null) props = initProps();
				return props;
			}
		}

		public static java.util.Properties getProperties() { return P(); }
		public static void setProperties(java.util.Properties p) { lock (propLock) props = p ?? initProps(); }
		public static string getProperty(string key)
		{
			if (key == null) throw new NullPointerException("key can't be null");
			if (key.Length == 0) throw new IllegalArgumentException("key can't be empty");
			return P().getProperty(key);
		}
		public static string getProperty(string key, string def) { return getProperty(key) ?? def; }
		public static string setProperty(string key, string value)
		{
			if (key == null || value == null) throw new NullPointerException();
			return (string)P().setProperty(key, value);
		}
		public static string clearProperty(string key) { return (string)P().remove(key); }
		public static string getenv(string name) { if (name == null) throw new NullPointerException(); return global::System.Environment.GetEnvironmentVariable(name); }
		public static java.util.Map getenv()
		{
			var m = new java.util.HashMap();
			foreach (global::System.Collections.DictionaryEntry e in global::System.Environment.GetEnvironmentVariables()) m.put(e.Key, e.Value);
			return java.util.Collections.unmodifiableMap(m);
		}
		public static string lineSeparator() { return global::System.Environment.NewLine; }

		private static readonly global::System.DateTime epoch = new global::System.DateTime(1970, 1, 1, 0, 0, 0, global::System.DateTimeKind.Utc);
		public static long currentTimeMillis() { return (long)(global::System.DateTime.UtcNow - epoch).TotalMilliseconds; }
		public static long nanoTime() { return global::System.Diagnostics.Stopwatch.GetTimestamp() * (1000000000L / global::System.Diagnostics.Stopwatch.Frequency); }

		public static void exit(int status) { global::System.Environment.Exit(status); }
		public static void gc() { global::System.GC.Collect(); }
		public static void runFinalization() { global::System.GC.WaitForPendingFinalizers(); }
		public static int identityHashCode(object o) { return o == null ? 0 : global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o); }
		public static void setOut(java.io.PrintStream s) { @out = s; }
		public static void setErr(java.io.PrintStream s) { err = s; }
		public static void setIn(java.io.InputStream s) { @in = s; }
		public static void load(string file) { }
		public static void loadLibrary(string name) { }

		public static string mapLibraryName(string name)
		{
			if (name == null) throw new NullPointerException();
			if (isWindows()) return name + ".dll";
			if (P().getProperty("os.name") == "Mac OS X") return "lib" + name + ".dylib";
			return "lib" + name + ".so";
		}

		public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
		{
			global::IKVM.Runtime.ByteCodeHelper.arraycopy(src, srcPos, dest, destPos, length);
		}
	}

	/// <summary>java.lang.Thread over System.Threading.Thread.</summary>
	public class Thread : Object, Runnable
	{
		[global::System.ThreadStatic] private static Thread current;
		private readonly Runnable target;
		private global::System.Threading.Thread thread;
		private string name;
		private bool daemon;
		private static int counter;

		public Thread() : this(null, null) { }
		public Thread(Runnable target) : this(target, null) { }
		public Thread(string name) : this(null, name) { }
		public Thread(Runnable target, string name)
		{
			this.target = target;
			this.name = name ?? "Thread-" + global::System.Threading.Interlocked.Increment(ref counter);
		}

		public virtual void run() { target?.run(); }

		public virtual void start()
		{
			if (thread != null) throw new IllegalThreadStateException();
			thread = new global::System.Threading.Thread(() =>
			{
				current = this;
				try { run(); }
				catch (global::System.Exception e) { System.err.print("Exception in thread \"" + name + "\" "); Throwable.instancehelper_printStackTrace(e); }
			});
			thread.IsBackground = daemon;
			thread.Name = name;
			thread.Start();
		}

		public void join() { thread?.Join(); }
		public void join(long ms) { thread?.Join((int)global::System.Math.Min(ms, int.MaxValue)); }
		public bool isAlive() { return thread != null && thread.IsAlive; }
		public void interrupt() { thread?.Interrupt(); }
		public bool isInterrupted() { return false; }
		public static bool interrupted() { return false; }
		public void setDaemon(bool on) { daemon = on; if (thread != null) thread.IsBackground = on; }
		public bool isDaemon() { return daemon; }
		public string getName() { return name; }
		public void setName(string n) { name = n; }
		public void setPriority(int p) { }
		public long getId() { return (thread ?? global::System.Threading.Thread.CurrentThread).ManagedThreadId; }
		public ClassLoader getContextClassLoader() { return ClassLoader.getSystemClassLoader(); }
		public static Thread currentThread()
		{
			if (current == null) current = new Thread(null, global::System.Threading.Thread.CurrentThread.Name ?? "main") { thread = global::System.Threading.Thread.CurrentThread };
			return current;
		}
		public static void sleep(long ms)
		{
			try { global::System.Threading.Thread.Sleep((int)global::System.Math.Min(ms, int.MaxValue)); }
			catch (global::System.Threading.ThreadInterruptedException) { throw new InterruptedException("sleep interrupted"); }
		}
		public static void yield() { global::System.Threading.Thread.Yield(); }
	}

	[global::System.Serializable]
	public class IllegalThreadStateException : IllegalArgumentException
	{
		public IllegalThreadStateException() { }
		public IllegalThreadStateException(string s) : base(s) { }
	}

	/// <summary>java.lang.Runtime: process launch and memory figures.</summary>
	public class Runtime : Object
	{
		private static readonly Runtime instance = new Runtime();
		private Runtime() { }
		public static Runtime getRuntime() { return instance; }
		public virtual int availableProcessors() { return global::System.Environment.ProcessorCount; }
		public virtual long totalMemory() { return global::System.GC.GetTotalMemory(false); }
		public virtual long freeMemory() { return 0; }
		public virtual long maxMemory() { return long.MaxValue; }
		public virtual void gc() { global::System.GC.Collect(); }
		public virtual void addShutdownHook(Thread hook) { global::System.AppDomain.CurrentDomain.ProcessExit += (s, e) => hook.run(); }
		public virtual void exit(int status) { global::System.Environment.Exit(status); }

		public virtual Process exec(string command)
		{
			var parts = new java.util.StringTokenizer(command).toArray();
			return exec(parts);
		}

		public virtual Process exec(string[] cmdarray)
		{
			if (cmdarray == null || cmdarray.Length == 0) throw new IllegalArgumentException("Empty command");
			var psi = new global::System.Diagnostics.ProcessStartInfo(cmdarray[0])
			{
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true,
				RedirectStandardError = true,
			};
			var args = new global::System.Text.StringBuilder();
			for (int i = 1; i < cmdarray.Length; i++)
			{
				if (i > 1) args.Append(' ');
				string a = cmdarray[i];
				args.Append(a.IndexOfAny(new[] { ' ', '\t', '"' }) >= 0 ? "\"" + a.Replace("\"", "\\\"") + "\"" : a);
			}
			psi.Arguments = args.ToString();
			try { return new Process(global::System.Diagnostics.Process.Start(psi)); }
			catch (global::System.ComponentModel.Win32Exception e) { throw new java.io.IOException("Cannot run program \"" + cmdarray[0] + "\": " + e.Message); }
		}
	}

	/// <summary>java.lang.Process over System.Diagnostics.Process.</summary>
	public class Process : Object
	{
		private readonly global::System.Diagnostics.Process p;
		internal Process(global::System.Diagnostics.Process p) { this.p = p; }
		public virtual java.io.InputStream getInputStream() { return new java.io.InputStreamWrapper(p.StandardOutput.BaseStream); }
		public virtual java.io.InputStream getErrorStream() { return new java.io.InputStreamWrapper(p.StandardError.BaseStream); }
		public virtual java.io.OutputStream getOutputStream() { return new java.io.OutputStreamWrapper(p.StandardInput.BaseStream); }
		public virtual int waitFor() { p.WaitForExit(); return p.ExitCode; }
		public virtual int exitValue()
		{
			if (!p.HasExited) throw new IllegalThreadStateException("process hasn't exited");
			return p.ExitCode;
		}
		public virtual void destroy() { try { p.Kill(); } catch (global::System.Exception) { } }
		public virtual bool isAlive() { return !p.HasExited; }
	}
}
