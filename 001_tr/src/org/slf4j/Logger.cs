/*
 * Declares a logging contract with five levels, trace to error. Each level has an enabled check
 * and overloads for a plain message, one or two arguments, an argument array or an exception, all
 * repeated with a leading Marker. LocationAwareLogger adds one log call that takes the level as an
 * int.
 */
using System;


namespace org.slf4j
{
	public interface Logger
	{
		public static class __Fields
		{
			/// <summary>
			/// Root logger name, read as Logger.__Fields.ROOT_LOGGER_NAME because constants here
			/// live in the nested __Fields class.
			/// </summary>
			public const string ROOT_LOGGER_NAME = "ROOT";
		}

		string getName();

		/// <summary>
		/// Lets a caller skip building costly arguments when this level is off.
		/// </summary>
		bool isTraceEnabled();

		void trace(string msg);

		/// <summary>
		/// Format overloads fill {} placeholders with the arguments in order; the array form serves
		/// any number of them.
		/// </summary>
		void trace(string format, object arg);

		void trace(string format, object arg1, object arg2);

		void trace(string format, object[] arguments);

		/// <summary>
		/// A call whose second argument is an Exception binds here rather than to (format, object),
		/// since C# picks the more specific parameter type.
		/// </summary>
		void trace(string msg, Exception t);

		bool isTraceEnabled(Marker marker);

		void trace(Marker marker, string msg);

		void trace(Marker marker, string format, object arg);

		void trace(Marker marker, string format, object arg1, object arg2);

		void trace(Marker marker, string format, object[] arguments);

		void trace(Marker marker, string msg, Exception t);

		bool isDebugEnabled();

		void debug(string msg);

		void debug(string format, object arg);

		void debug(string format, object arg1, object arg2);

		void debug(string format, object[] arguments);

		void debug(string msg, Exception t);

		bool isDebugEnabled(Marker marker);

		void debug(Marker marker, string msg);

		void debug(Marker marker, string format, object arg);

		void debug(Marker marker, string format, object arg1, object arg2);

		void debug(Marker marker, string format, object[] arguments);

		void debug(Marker marker, string msg, Exception t);

		bool isInfoEnabled();

		void info(string msg);

		void info(string format, object arg);

		void info(string format, object arg1, object arg2);

		void info(string format, object[] arguments);

		void info(string msg, Exception t);

		bool isInfoEnabled(Marker marker);

		void info(Marker marker, string msg);

		void info(Marker marker, string format, object arg);

		void info(Marker marker, string format, object arg1, object arg2);

		void info(Marker marker, string format, object[] arguments);

		void info(Marker marker, string msg, Exception t);

		bool isWarnEnabled();

		void warn(string msg);

		void warn(string format, object arg);

		void warn(string format, object[] arguments);

		void warn(string format, object arg1, object arg2);

		void warn(string msg, Exception t);

		bool isWarnEnabled(Marker marker);

		void warn(Marker marker, string msg);

		void warn(Marker marker, string format, object arg);

		void warn(Marker marker, string format, object arg1, object arg2);

		void warn(Marker marker, string format, object[] arguments);

		void warn(Marker marker, string msg, Exception t);

		bool isErrorEnabled();

		void error(string msg);

		void error(string format, object arg);

		void error(string format, object arg1, object arg2);

		void error(string format, object[] arguments);

		void error(string msg, Exception t);

		bool isErrorEnabled(Marker marker);

		void error(Marker marker, string msg);

		void error(Marker marker, string format, object arg);

		void error(Marker marker, string format, object arg1, object arg2);

		void error(Marker marker, string format, object[] arguments);

		void error(Marker marker, string msg, Exception t);
	}
}
namespace org.slf4j.spi
{
	[global::IKVM.Attributes.Implements(new string[] { "org.slf4j.Logger" })]
	public interface LocationAwareLogger : global::org.slf4j.Logger
	{
		public static class __Fields
		{
			/// <summary>
			/// Levels rise in steps of 10 from 0 to 40, so a test such as level &gt;= WARN_INT (30)
			/// admits only WARN_INT and ERROR_INT.
			/// </summary>
			public const int TRACE_INT = 0;

			public const int DEBUG_INT = 10;

			public const int INFO_INT = 20;

			public const int WARN_INT = 30;

			public const int ERROR_INT = 40;
		}

		// Takes the level as one of the ints above, plus fqcn, a class name string, with argArray
		// and t as the format arguments and exception.
		void log(global::org.slf4j.Marker marker, string fqcn, int level, string message, object[] argArray, global::System.Exception t);
	}
}
