// Stand-in for slf4j's LoggerFactory: hands out org.slf4j.Logger instances that write to NLog.
using System;

namespace org.slf4j
{
	public sealed class LoggerFactory
	{
		private static readonly NLogLoggerFactory factory = new NLogLoggerFactory();

		private LoggerFactory() { }

		public static Logger getLogger(string name) { return factory.getLogger(name); }

		public static Logger getLogger(java.lang.Class clazz) { return factory.getLogger(clazz.getName()); }

		public static Logger getLogger(Type type) { return getLogger(java.lang.Class.getClassFromType(type)); }

		public static ILoggerFactory getILoggerFactory() { return factory; }
	}

	/// <summary>One NLog-backed logger per name.</summary>
	internal sealed class NLogLoggerFactory : ILoggerFactory
	{
		private readonly System.Collections.Concurrent.ConcurrentDictionary<string, Logger> loggers = new System.Collections.Concurrent.ConcurrentDictionary<string, Logger>();

		public Logger getLogger(string name)
		{
			if (name == null) throw new java.lang.NullPointerException();
			return loggers.GetOrAdd(name, n => new NLogLogger(n));
		}
	}

	/// <summary>An org.slf4j.Logger over an NLog logger; "{}" anchors are filled as slf4j does, a trailing exception argument is logged as the exception.</summary>
	internal sealed class NLogLogger : Logger
	{
		private readonly string name;
		private readonly NLog.Logger log;

		internal NLogLogger(string name) { this.name = name; log = NLog.LogManager.GetLogger(name); }

		public string getName() { return name; }

		/// <summary>slf4j's MessageFormatter: each "{}" takes the next argument; "\{}" is literal.</summary>
		internal static string format(string pattern, object[] args, out Exception thrown)
		{
			thrown = null;
			if (args != null && args.Length > 0 && args[args.Length - 1] is Exception e) thrown = e;
			if (pattern == null || args == null) return pattern;
			var sb = new System.Text.StringBuilder();
			int a = 0, i = 0;
			while (i < pattern.Length)
			{
				int j = pattern.IndexOf("{}", i, StringComparison.Ordinal);
				if (j < 0 || a >= args.Length) break;
				if (j > 0 && pattern[j - 1] == '\\')
				{
					if (j > 1 && pattern[j - 2] == '\\') { sb.Append(pattern, i, j - i - 1).Append(str(args[a++])); i = j + 2; }
					else { sb.Append(pattern, i, j - i - 1).Append("{"); i = j + 1; }
					continue;
				}
				sb.Append(pattern, i, j - i).Append(str(args[a++]));
				i = j + 2;
			}
			sb.Append(pattern, i, pattern.Length - i);
			if (a == args.Length) thrown = null; // the exception filled a placeholder
			return sb.ToString();
		}

		private static string str(object o)
		{
			if (o == null) return "null";
			if (o is Array arr && !(o is string))
			{
				var sb = new System.Text.StringBuilder("[");
				for (int i = 0; i < arr.Length; i++) { if (i > 0) sb.Append(", "); sb.Append(str(arr.GetValue(i))); }
				return sb.Append(']').ToString();
			}
			try { return java.lang.String.valueOf(o); }
			catch (Exception) { return "[FAILED toString()]"; }
		}

		private void write(NLog.LogLevel level, string msg, Exception t)
		{
			if (!log.IsEnabled(level)) return;
			var ev = new NLog.LogEventInfo(level, name, msg) { Exception = t };
			log.Log(typeof(NLogLogger), ev);
		}

		private void writeFormat(NLog.LogLevel level, string format, object[] args)
		{
			if (!log.IsEnabled(level)) return;
			Exception t;
			string msg = NLogLogger.format(format, args, out t);
			write(level, msg, t);
		}

		public bool isTraceEnabled() { return log.IsTraceEnabled; }
		public void trace(string msg) { write(NLog.LogLevel.Trace, msg, null); }
		public void trace(string format, object arg) { writeFormat(NLog.LogLevel.Trace, format, new[] { arg }); }
		public void trace(string format, object arg1, object arg2) { writeFormat(NLog.LogLevel.Trace, format, new[] { arg1, arg2 }); }
		public void trace(string format, object[] arguments) { writeFormat(NLog.LogLevel.Trace, format, arguments); }
		public void trace(string msg, Exception t) { write(NLog.LogLevel.Trace, msg, t); }
		public bool isTraceEnabled(Marker marker) { return isTraceEnabled(); }
		public void trace(Marker marker, string msg) { trace(msg); }
		public void trace(Marker marker, string format, object arg) { trace(format, arg); }
		public void trace(Marker marker, string format, object arg1, object arg2) { trace(format, arg1, arg2); }
		public void trace(Marker marker, string format, object[] arguments) { trace(format, arguments); }
		public void trace(Marker marker, string msg, Exception t) { trace(msg, t); }

		public bool isDebugEnabled() { return log.IsDebugEnabled; }
		public void debug(string msg) { write(NLog.LogLevel.Debug, msg, null); }
		public void debug(string format, object arg) { writeFormat(NLog.LogLevel.Debug, format, new[] { arg }); }
		public void debug(string format, object arg1, object arg2) { writeFormat(NLog.LogLevel.Debug, format, new[] { arg1, arg2 }); }
		public void debug(string format, object[] arguments) { writeFormat(NLog.LogLevel.Debug, format, arguments); }
		public void debug(string msg, Exception t) { write(NLog.LogLevel.Debug, msg, t); }
		public bool isDebugEnabled(Marker marker) { return isDebugEnabled(); }
		public void debug(Marker marker, string msg) { debug(msg); }
		public void debug(Marker marker, string format, object arg) { debug(format, arg); }
		public void debug(Marker marker, string format, object arg1, object arg2) { debug(format, arg1, arg2); }
		public void debug(Marker marker, string format, object[] arguments) { debug(format, arguments); }
		public void debug(Marker marker, string msg, Exception t) { debug(msg, t); }

		public bool isInfoEnabled() { return log.IsInfoEnabled; }
		public void info(string msg) { write(NLog.LogLevel.Info, msg, null); }
		public void info(string format, object arg) { writeFormat(NLog.LogLevel.Info, format, new[] { arg }); }
		public void info(string format, object arg1, object arg2) { writeFormat(NLog.LogLevel.Info, format, new[] { arg1, arg2 }); }
		public void info(string format, object[] arguments) { writeFormat(NLog.LogLevel.Info, format, arguments); }
		public void info(string msg, Exception t) { write(NLog.LogLevel.Info, msg, t); }
		public bool isInfoEnabled(Marker marker) { return isInfoEnabled(); }
		public void info(Marker marker, string msg) { info(msg); }
		public void info(Marker marker, string format, object arg) { info(format, arg); }
		public void info(Marker marker, string format, object arg1, object arg2) { info(format, arg1, arg2); }
		public void info(Marker marker, string format, object[] arguments) { info(format, arguments); }
		public void info(Marker marker, string msg, Exception t) { info(msg, t); }

		public bool isWarnEnabled() { return log.IsWarnEnabled; }
		public void warn(string msg) { write(NLog.LogLevel.Warn, msg, null); }
		public void warn(string format, object arg) { writeFormat(NLog.LogLevel.Warn, format, new[] { arg }); }
		public void warn(string format, object[] arguments) { writeFormat(NLog.LogLevel.Warn, format, arguments); }
		public void warn(string format, object arg1, object arg2) { writeFormat(NLog.LogLevel.Warn, format, new[] { arg1, arg2 }); }
		public void warn(string msg, Exception t) { write(NLog.LogLevel.Warn, msg, t); }
		public bool isWarnEnabled(Marker marker) { return isWarnEnabled(); }
		public void warn(Marker marker, string msg) { warn(msg); }
		public void warn(Marker marker, string format, object arg) { warn(format, arg); }
		public void warn(Marker marker, string format, object arg1, object arg2) { warn(format, arg1, arg2); }
		public void warn(Marker marker, string format, object[] arguments) { warn(format, arguments); }
		public void warn(Marker marker, string msg, Exception t) { warn(msg, t); }

		public bool isErrorEnabled() { return log.IsErrorEnabled; }
		public void error(string msg) { write(NLog.LogLevel.Error, msg, null); }
		public void error(string format, object arg) { writeFormat(NLog.LogLevel.Error, format, new[] { arg }); }
		public void error(string format, object arg1, object arg2) { writeFormat(NLog.LogLevel.Error, format, new[] { arg1, arg2 }); }
		public void error(string format, object[] arguments) { writeFormat(NLog.LogLevel.Error, format, arguments); }
		public void error(string msg, Exception t) { write(NLog.LogLevel.Error, msg, t); }
		public bool isErrorEnabled(Marker marker) { return isErrorEnabled(); }
		public void error(Marker marker, string msg) { error(msg); }
		public void error(Marker marker, string format, object arg) { error(format, arg); }
		public void error(Marker marker, string format, object arg1, object arg2) { error(format, arg1, arg2); }
		public void error(Marker marker, string format, object[] arguments) { error(format, arguments); }
		public void error(Marker marker, string msg, Exception t) { error(msg, t); }
	}
}
