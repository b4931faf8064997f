// Stand-in for java.sql (Connection, Date, Timestamp, SQLException, DriverManager for jdbc:sqlite:) over Mono.Data.Sqlite.
using System.Runtime.Serialization;
using IKVM.Attributes;
using Mono.Data.Sqlite;

namespace java.sql
{
	public interface Connection
	{
		[Throws(new string[] { "java.sql.SQLException" })]
		void setAutoCommit(bool autoCommit);

		[Throws(new string[] { "java.sql.SQLException" })]
		void commit();

		[Throws(new string[] { "java.sql.SQLException" })]
		void rollback();

		[Throws(new string[] { "java.sql.SQLException" })]
		void close();

		[Throws(new string[] { "java.sql.SQLException" })]
		bool isClosed();

		[Throws(new string[] { "java.sql.SQLException" })]
		Statement createStatement();
	}

	/// <summary>java.sql.Statement: runs statements as given.</summary>
	public interface Statement
	{
		[Throws(new string[] { "java.sql.SQLException" })]
		bool execute(string sql);

		[Throws(new string[] { "java.sql.SQLException" })]
		void close();
	}

	/// <summary>java.sql.PreparedStatement (only named in signatures here).</summary>
	public interface PreparedStatement
	{
	}

	/// <summary>java.sql.ResultSet: rows read one by one.</summary>
	public interface ResultSet
	{
		[Throws(new string[] { "java.sql.SQLException" })]
		bool next();

		[Throws(new string[] { "java.sql.SQLException" })]
		void close();

		[Throws(new string[] { "java.sql.SQLException" })]
		Statement getStatement();
	}

	[global::System.Serializable]
	public class SQLException : java.lang.Exception
	{
		private readonly int vendorCode;

		public SQLException() { }
		public SQLException(string reason) : base(reason) { }
		public SQLException(string reason, global::System.Exception cause) : base(reason, cause) { }
		public SQLException(global::System.Exception cause) : base(cause) { }
		[HideFromJava] public SQLException(string reason, int vendorCode, global::System.Exception cause) : base(reason, cause) { this.vendorCode = vendorCode; }
		[HideFromJava] protected SQLException(SerializationInfo info, StreamingContext context) : base(info, context) { }

		public virtual int getErrorCode() { return vendorCode; }
	}

	/// <summary>java.sql.Date: a java.util.Date holding a day.</summary>
	[global::System.Serializable]
	public class Date : java.util.Date
	{
		public Date(long date) : base(date) { }
	}

	/// <summary>java.sql.Timestamp: a java.util.Date with nanoseconds.</summary>
	[global::System.Serializable]
	public class Timestamp : java.util.Date
	{
		private int nanos;

		public Timestamp(long time) : base((time / 1000) * 1000)
		{
			nanos = (int)((time % 1000) * 1000000);
			if (nanos < 0)
			{
				nanos += 1000000000;
				setTime(((time / 1000) - 1) * 1000);
			}
		}

		public override long getTime()
		{
			return base.getTime() + nanos / 1000000;
		}

		public virtual int getNanos() { return nanos; }

		/// <summary>yyyy-mm-dd hh:mm:ss.fffffffff, as the Java class prints itself.</summary>
		public override string toString()
		{
			global::System.DateTime local = global::System.DateTimeOffset.FromUnixTimeMilliseconds(base.getTime()).LocalDateTime;
			string fraction = nanos == 0 ? "0" : nanos.ToString("000000000").TrimEnd('0');
			return local.ToString("yyyy-MM-dd HH:mm:ss", global::System.Globalization.CultureInfo.InvariantCulture) + "." + fraction;
		}
	}

	/// <summary>java.sql.DriverManager for jdbc:sqlite: URLs.</summary>
	public class DriverManager : java.lang.Object
	{
		private DriverManager() { }

		[Throws(new string[] { "java.sql.SQLException" })]
		public static Connection getConnection(string url)
		{
			const string prefix = "jdbc:sqlite:";
			if (url == null || !url.StartsWith(prefix, global::System.StringComparison.OrdinalIgnoreCase))
			{
				throw new SQLException("No suitable driver found for " + url);
			}
			return SqliteJdbc.Open(url.Substring(prefix.Length));
		}
	}

	/// <summary>The JDBC calls carried out on Mono.Data.Sqlite: a connection starts in auto-commit; setAutoCommit(false) opens a transaction that commit/rollback end and reopen.</summary>
	internal static class SqliteJdbc
	{
		internal static SQLException Wrap(global::System.Exception e)
		{
			if (e is SQLException s) return s;
			SqliteException sqlite = e as SqliteException;
			return new SQLException(e.Message, sqlite == null ? 0 : (int)sqlite.ErrorCode, e);
		}

		internal static Connection Open(string path)
		{
			try
			{
				SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
				builder.DataSource = path;
				SqliteConnection connection = new SqliteConnection(builder.ToString());
				connection.Open();
				return new SqliteJdbcConnection(connection);
			}
			catch (global::System.Exception e)
			{
				throw Wrap(e);
			}
		}

	}

	internal sealed class SqliteJdbcConnection : java.lang.Object, Connection
	{
		internal readonly SqliteConnection connection;
		internal SqliteTransaction transaction;
		private bool closed;

		internal SqliteJdbcConnection(SqliteConnection connection)
		{
			this.connection = connection;
		}

		private void Check()
		{
			if (closed) throw new SQLException("database connection closed");
		}

		public void setAutoCommit(bool autoCommit)
		{
			Check();
			try
			{
				if (autoCommit && transaction != null)
				{
					transaction.Commit();
					transaction = null;
				}
				else if (!autoCommit && transaction == null)
				{
					transaction = connection.BeginTransaction();
				}
			}
			catch (global::System.Exception e)
			{
				throw SqliteJdbc.Wrap(e);
			}
		}

		public void commit()
		{
			Check();
			if (transaction == null) throw new SQLException("database in auto-commit mode");
			try
			{
				transaction.Commit();
				transaction = connection.BeginTransaction();
			}
			catch (global::System.Exception e)
			{
				throw SqliteJdbc.Wrap(e);
			}
		}

		public void rollback()
		{
			Check();
			if (transaction == null) throw new SQLException("database in auto-commit mode");
			try
			{
				transaction.Rollback();
				transaction = connection.BeginTransaction();
			}
			catch (global::System.Exception e)
			{
				throw SqliteJdbc.Wrap(e);
			}
		}

		public void close()
		{
			if (closed) return;
			closed = true;
			try
			{
				if (transaction != null)
				{
					transaction.Rollback();
					transaction = null;
				}
				connection.Close();
			}
			catch (global::System.Exception e)
			{
				throw SqliteJdbc.Wrap(e);
			}
		}

		public bool isClosed()
		{
			return closed;
		}

		public Statement createStatement()
		{
			Check();
			return new SqliteJdbcStatement(this);
		}
	}

	/// <summary>A statement on a connection: each execute runs in the connection's open transaction, if any.</summary>
	internal sealed class SqliteJdbcStatement : java.lang.Object, Statement
	{
		private readonly SqliteJdbcConnection owner;
		private bool closed;

		internal SqliteJdbcStatement(SqliteJdbcConnection owner)
		{
			this.owner = owner;
		}

		public bool execute(string sql)
		{
			if (closed || owner.isClosed()) throw new SQLException("statement closed");
			try
			{
				using (SqliteCommand command = owner.connection.CreateCommand())
				{
					command.CommandText = sql;
					command.Transaction = owner.transaction;
					command.ExecuteNonQuery();
				}
				return false;
			}
			catch (global::System.Exception e)
			{
				throw SqliteJdbc.Wrap(e);
			}
		}

		public void close()
		{
			closed = true;
		}
	}
}
