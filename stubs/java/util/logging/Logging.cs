// Stand-in for java.util.logging (Level, Logger, Handler, FileHandler, ConsoleHandler, SimpleFormatter, LogRecord).
using java.lang;

namespace java.util.logging
{
	[global::System.Serializable]
	public class Level : java.lang.Object, java.io.Serializable.__Interface
	{
		public static readonly Level OFF = new Level("OFF", int.MaxValue);
		public static readonly Level SEVERE = new Level("SEVERE", 1000);
		public static readonly Level WARNING = new Level("WARNING", 900);
		public static readonly Level INFO = new Level("INFO", 800);
		public static readonly Level CONFIG = new Level("CONFIG", 700);
		public static readonly Level FINE = new Level("FINE", 500);
		public static readonly Level FINER = new Level("FINER", 400);
		public static readonly Level FINEST = new Level("FINEST", 300);
		public static readonly Level ALL = new Level("ALL", int.MinValue);
		private readonly string name;
		private readonly int value;
		protected Level(string name, int value) { this.name = name; this.value = value; }
		public string getName() { return name; }
		public string getLocalizedName() { return name; }
		public int intValue() { return value; }
		public override string toString() { return name; }
		public override bool equals(object o) { return o is Level l && l.value == value; }
		public override int hashCode() { return value; }
		public static Level parse(string name)
		{
			foreach (var l in new[] { OFF, SEVERE, WARNING, INFO, CONFIG, FINE, FINER, FINEST, ALL }) if (l.name == name) return l;
			int v;
			if (int.TryParse(name, out v)) return new Level(name, v);
			throw new IllegalArgumentException("Bad level \"" + name + "\"");
		}
	}

	[global::System.Serializable]
	public class LogRecord : java.lang.Object, java.io.Serializable.__Interface
	{
		private Level level;
		private string msg, loggerName;
		private global::System.Exception thrown;
		private object[] parameters;
		private readonly long millis;
		public LogRecord(Level level, string msg) { this.level = level; this.msg = msg; millis = java.lang.System.currentTimeMillis(); }
		public virtual Level getLevel() { return level; }
		public virtual void setLevel(Level l) { level = l; }
		public virtual string getMessage() { return msg; }
		public virtual void setMessage(string m) { msg = m; }
		public virtual global::System.Exception getThrown() { return thrown; }
		public virtual void setThrown(global::System.Exception t) { thrown = t; }
		public virtual object[] getParameters() { return parameters; }
		public virtual void setParameters(object[] p) { parameters = p; }
		public virtual string getLoggerName() { return loggerName; }
		public virtual void setLoggerName(string n) { loggerName = n; }
		public virtual long getMillis() { return millis; }
	}

	public abstract class Formatter : java.lang.Object
	{
		public abstract string format(LogRecord record);
		public virtual string formatMessage(LogRecord record)
		{
			string m = record.getMessage();
			object[] p = record.getParameters();
			if (m == null || p == null || p.Length == 0 || m.IndexOf('{') < 0) return m;
			try { return java.text.MessageFormat.format(m, p); } catch (global::System.Exception) { return m; }
		}
		public virtual string getHead(Handler h) { return ""; }
		public virtual string getTail(Handler h) { return ""; }
	}

	public class SimpleFormatter : Formatter
	{
		public override string format(LogRecord r)
		{
			var sb = new global::System.Text.StringBuilder();
			sb.Append(new java.text.SimpleDateFormat("MMM dd, yyyy h:mm:ss a", java.util.Locale.US).format(new java.util.Date(r.getMillis())));
			sb.Append(' ').Append(r.getLoggerName() ?? "").Append(global::System.Environment.NewLine);
			sb.Append(r.getLevel().getLocalizedName()).Append(": ").Append(formatMessage(r)).Append(global::System.Environment.NewLine);
			if (r.getThrown() != null)
			{
				var sw = new java.io.StringWriter();
				Throwable.instancehelper_printStackTrace(r.getThrown(), new java.io.PrintWriter(sw));
				sb.Append(sw.toString());
			}
			return sb.ToString();
		}
	}

	public abstract class Handler : java.lang.Object
	{
		private Formatter formatter = new SimpleFormatter();
		private Level level = Level.ALL;
		private string encoding;
		public abstract void publish(LogRecord record);
		public abstract void flush();
		public abstract void close();
		public virtual void setFormatter(Formatter f) { if (f == null) throw new NullPointerException(); formatter = f; }
		public virtual Formatter getFormatter() { return formatter; }
		public virtual void setLevel(Level l) { if (l == null) throw new NullPointerException(); level = l; }
		public virtual Level getLevel() { return level; }
		public virtual void setEncoding(string e) { encoding = e; }
		public virtual string getEncoding() { return encoding; }
		public virtual bool isLoggable(LogRecord r) { return r != null && r.getLevel().intValue() >= level.intValue() && level != Level.OFF; }
	}

	public class StreamHandler : Handler
	{
		private java.io.Writer writer;
		private bool headWritten;
		public StreamHandler() { }
		public StreamHandler(java.io.OutputStream @out, Formatter f) { setFormatter(f); setOutputStream(@out); }
		protected internal virtual void setOutputStream(java.io.OutputStream @out)
		{
			lock (this) { flushAndClose(); writer = new java.io.OutputStreamWriter(@out, "UTF-8"); headWritten = false; }
		}
		public override void publish(LogRecord r)
		{
			lock (this)
			{
				if (writer == null || !isLoggable(r)) return;
				string s;
				try { s = getFormatter().format(r); } catch (global::System.Exception) { return; }
				if (!headWritten) { writer.write(getFormatter().getHead(this)); headWritten = true; }
				writer.write(s);
			}
		}
		public override void flush() { lock (this) writer?.flush(); }
		private void flushAndClose()
		{
			if (writer == null) return;
			if (!headWritten) writer.write(getFormatter().getHead(this));
			writer.write(getFormatter().getTail(this));
			writer.flush(); writer.close(); writer = null;
		}
		public override void close() { lock (this) flushAndClose(); }
	}

	public class ConsoleHandler : StreamHandler
	{
		public ConsoleHandler() { setLevel(Level.INFO); setOutputStream(java.lang.System.err); }
		public override void publish(LogRecord r) { base.publish(r); flush(); }
		public override void close() { flush(); }
	}

	/// <summary>java.util.logging.FileHandler: one file (pattern with %t, %h, %u, %g expanded), optionally appended to.</summary>
	public class FileHandler : StreamHandler
	{
		public FileHandler() : this("%h/java%u.log", false) { }
		public FileHandler(string pattern) : this(pattern, false) { }
		public FileHandler(string pattern, bool append)
		{
			if (pattern == null || pattern.Length < 1) throw new IllegalArgumentException();
			string file = pattern.Replace("%t", java.lang.System.getProperty("java.io.tmpdir")).Replace("%h", java.lang.System.getProperty("user.home"))
				.Replace("%u", "0").Replace("%g", "0").Replace("%%", "%");
			setOutputStream(new java.io.FileOutputStream(file, append));
			setLevel(Level.ALL);
		}
		public FileHandler(string pattern, int limit, int count) : this(pattern, false) { }
		public FileHandler(string pattern, int limit, int count, bool append) : this(pattern, append) { }
		public override void publish(LogRecord r) { base.publish(r); flush(); }
	}

	public class Logger : java.lang.Object
	{
		public const string GLOBAL_LOGGER_NAME = "global";
		private static readonly global::System.Collections.Generic.Dictionary<string, Logger> loggers = new global::System.Collections.Generic.Dictionary<string, Logger>();
		private static readonly Logger root = makeRoot();
		private readonly string name;
		private Level level;
		private Logger parentLogger;
		private bool useParentHandlers = true;
		private readonly global::System.Collections.Generic.List<Handler> handlers = new global::System.Collections.Generic.List<Handler>();

		protected Logger(string name, string resourceBundleName) { this.name = name; }

		private static Logger makeRoot()
		{
			var r = new Logger("", null) { level = Level.INFO };
			r.handlers.Add(new ConsoleHandler());
			return r;
		}

		public static Logger getLogger(string name)
		{
			if (name == null) throw new NullPointerException();
			lock (loggers)
			{
				Logger l;
				if (!loggers.TryGetValue(name, out l))
				{
					l = new Logger(name, null);
					int dot = name.LastIndexOf('.');
					Logger p = root;
					for (string n = dot > 0 ? name.Substring(0, dot) : null; n != null; )
					{
						if (loggers.TryGetValue(n, out var found)) { p = found; break; }
						int d = n.LastIndexOf('.');
						n = d > 0 ? n.Substring(0, d) : null;
					}
					l.parentLogger = p;
					foreach (var other in loggers.Values)
						if (other.name.StartsWith(name + ".") && (other.parentLogger == p)) other.parentLogger = l;
					loggers[name] = l;
				}
				return l;
			}
		}
		public static Logger getLogger(string name, ikvm.@internal.CallerID caller) { return getLogger(name); }
		public static Logger getLogger(string name, string resourceBundleName) { return getLogger(name); }
		public static Logger getGlobal() { return getLogger(GLOBAL_LOGGER_NAME); }
		public static Logger getAnonymousLogger() { return new Logger(null, null) { parentLogger = root }; }

		public virtual string getName() { return name; }
		public virtual Logger getParent() { return parentLogger; }
		public virtual void setParent(Logger p) { parentLogger = p; }
		public virtual void setLevel(Level l) { level = l; }
		public virtual Level getLevel() { return level; }
		public virtual void addHandler(Handler h) { if (h == null) throw new NullPointerException(); lock (handlers) handlers.Add(h); }
		public virtual void removeHandler(Handler h) { lock (handlers) handlers.Remove(h); }
		public virtual Handler[] getHandlers() { lock (handlers) return handlers.ToArray(); }
		public virtual void setUseParentHandlers(bool b) { useParentHandlers = b; }
		public virtual bool getUseParentHandlers() { return useParentHandlers; }

		private int effectiveLevel()
		{
			for (Logger l = this; l != null; l = l.parentLogger) if (l.level != null) return l.level.intValue();
			return Level.INFO.intValue();
		}
		public virtual bool isLoggable(Level l) { int e = effectiveLevel(); return l.intValue() >= e && e != Level.OFF.intValue(); }

		public virtual void log(LogRecord r)
		{
			if (!isLoggable(r.getLevel())) return;
			if (r.getLoggerName() == null) r.setLoggerName(name);
			for (Logger l = this; l != null; l = l.parentLogger)
			{
				foreach (Handler h in l.getHandlers()) h.publish(r);
				if (!l.useParentHandlers) break;
			}
		}
		public virtual void log(Level level, string msg) { if (isLoggable(level)) log(new LogRecord(level, msg)); }
		public virtual void log(Level level, string msg, global::System.Exception thrown)
		{
			if (!isLoggable(level)) return;
			var r = new LogRecord(level, msg); r.setThrown(thrown); log(r);
		}
		public virtual void log(Level level, string msg, object param) { if (!isLoggable(level)) return; var r = new LogRecord(level, msg); r.setParameters(new[] { param }); log(r); }
		public virtual void log(Level level, string msg, object[] parameters) { if (!isLoggable(level)) return; var r = new LogRecord(level, msg); r.setParameters(parameters); log(r); }
		public virtual void severe(string msg) { log(Level.SEVERE, msg); }
		public virtual void warning(string msg) { log(Level.WARNING, msg); }
		public virtual void info(string msg) { log(Level.INFO, msg); }
		public virtual void config(string msg) { log(Level.CONFIG, msg); }
		public virtual void fine(string msg) { log(Level.FINE, msg); }
		public virtual void finer(string msg) { log(Level.FINER, msg); }
		public virtual void finest(string msg) { log(Level.FINEST, msg); }
	}
}
