// Stand-in for a SQL Server database (ADO.NET provider + EF6 provider services): runs the commands on an SQLite file through Mono.Data.Sqlite.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.Entity.Core.Common;
using System.Data.Entity.Core.Common.CommandTrees;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace sqlserver.standin
{
    /// <summary>
    /// ADO.NET factory of the stand-in. Registered in a config's DbProviderFactories under an
    /// invariant name; connection strings are "Data Source=&lt;sqlite file&gt;;Schema=&lt;name&gt;":
    /// the file is attached under the schema name, so "schema.table" names resolve in it.
    /// </summary>
    public sealed class StandInProviderFactory : DbProviderFactory
    {
        public static readonly StandInProviderFactory Instance = new StandInProviderFactory();

        public override DbConnection CreateConnection() { return new StandInConnection(); }
        public override DbCommand CreateCommand() { return new StandInCommand(); }
        public override DbParameter CreateParameter() { return new StandInParameter(); }
        public override DbConnectionStringBuilder CreateConnectionStringBuilder() { return new DbConnectionStringBuilder(); }
    }

    /// <summary>
    /// EF6 provider services of the stand-in: the model and the SQL text come from EF's own SQL
    /// Server provider (manifest "2008"); the commands then run through StandInCommand.
    /// </summary>
    public sealed class StandInProviderServices : DbProviderServices
    {
        public static readonly StandInProviderServices Instance = new StandInProviderServices();

        private static DbProviderServices SqlServer
        {
            get { return System.Data.Entity.SqlServer.SqlProviderServices.Instance; }
        }

        protected override string GetDbProviderManifestToken(DbConnection connection)
        {
            return "2008";
        }

        protected override DbProviderManifest GetDbProviderManifest(string manifestToken)
        {
            return SqlServer.GetProviderManifest(manifestToken);
        }

        protected override DbCommandDefinition CreateDbCommandDefinition(DbProviderManifest providerManifest, DbCommandTree commandTree)
        {
            DbCommand sql = SqlServer.CreateCommandDefinition(providerManifest, commandTree).CreateCommand();
            var prototype = new StandInCommand();
            prototype.CommandText = sql.CommandText;
            prototype.CommandType = sql.CommandType;
            foreach (DbParameter p in sql.Parameters)
                prototype.Parameters.Add(StandInParameter.CopyOf(p));
            return new StandInCommandDefinition(prototype);
        }
    }

    internal sealed class StandInCommandDefinition : DbCommandDefinition
    {
        private readonly StandInCommand prototype;

        public StandInCommandDefinition(StandInCommand prototype)
        {
            this.prototype = prototype;
        }

        public override DbCommand CreateCommand()
        {
            return prototype.Copy();
        }
    }

    public sealed class StandInConnection : DbConnection
    {
        private string connectionString = "";
        private SqliteConnection inner;

        public StandInConnection() { }

        public StandInConnection(string connectionString) { ConnectionString = connectionString; }

        internal SqliteConnection Inner { get { return inner; } }

        public override string ConnectionString
        {
            get { return connectionString; }
            set { connectionString = value ?? ""; }
        }

        private string Part(string key)
        {
            var b = new DbConnectionStringBuilder();
            b.ConnectionString = connectionString;
            object v;
            return b.TryGetValue(key, out v) ? Convert.ToString(v) : null;
        }

        public override string Database { get { return Part("Schema") ?? "main"; } }

        /// <summary>
        /// The SQLite file; a leading |DataDirectory| stands for the application domain's
        /// "DataDirectory" (as with SQL Server), else its base directory.
        /// </summary>
        public override string DataSource
        {
            get
            {
                string file = Part("Data Source");
                const string macro = "|DataDirectory|";
                if (file != null && file.StartsWith(macro, StringComparison.OrdinalIgnoreCase))
                {
                    string dir = AppDomain.CurrentDomain.GetData("DataDirectory") as string ?? AppDomain.CurrentDomain.BaseDirectory;
                    file = System.IO.Path.Combine(dir, file.Substring(macro.Length).TrimStart('/', '\\'));
                }
                return file;
            }
        }

        public override string ServerVersion { get { return "10.00.0000"; } }

        public override ConnectionState State
        {
            get { return inner == null ? ConnectionState.Closed : inner.State; }
        }

        protected override DbProviderFactory DbProviderFactory { get { return StandInProviderFactory.Instance; } }

        public override void ChangeDatabase(string databaseName)
        {
            throw new NotSupportedException("ChangeDatabase");
        }

        public override void Open()
        {
            if (State == ConnectionState.Open)
                throw new InvalidOperationException("The connection is already open.");
            string file = DataSource;
            if (string.IsNullOrEmpty(file))
                throw new ArgumentException("The connection string names no Data Source.");
            string schema = Part("Schema");
            if (string.IsNullOrEmpty(schema))
            {
                inner = new SqliteConnection("Data Source=" + file);
                inner.Open();
                OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
                return;
            }
            inner = new SqliteConnection("Data Source=:memory:");
            inner.Open();
            using (var attach = inner.CreateCommand())
            {
                attach.CommandText = "ATTACH DATABASE @file AS \"" + schema.Replace("\"", "\"\"") + "\"";
                attach.Parameters.Add(new SqliteParameter("@file", file));
                attach.ExecuteNonQuery();
            }
            OnStateChange(new StateChangeEventArgs(ConnectionState.Closed, ConnectionState.Open));
        }

        public override void Close()
        {
            if (inner != null)
            {
                inner.Dispose();
                inner = null;
                OnStateChange(new StateChangeEventArgs(ConnectionState.Open, ConnectionState.Closed));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Close();
            base.Dispose(disposing);
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            if (inner == null)
                throw new InvalidOperationException("The connection is not open.");
            return new StandInTransaction(this, inner.BeginTransaction());
        }

        protected override DbCommand CreateDbCommand()
        {
            var c = new StandInCommand();
            c.Connection = this;
            return c;
        }
    }

    public sealed class StandInTransaction : DbTransaction
    {
        private readonly StandInConnection connection;
        internal readonly SqliteTransaction Inner;

        internal StandInTransaction(StandInConnection connection, SqliteTransaction inner)
        {
            this.connection = connection;
            Inner = inner;
        }

        protected override DbConnection DbConnection { get { return connection; } }
        public override IsolationLevel IsolationLevel { get { return Inner.IsolationLevel; } }
        public override void Commit() { Inner.Commit(); }
        public override void Rollback() { Inner.Rollback(); }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Inner.Dispose();
            base.Dispose(disposing);
        }
    }

    /// <summary>
    /// A command of the stand-in. Its text is SQL Server's; on the way to SQLite the table hints
    /// ("(nolock)", "with (nolock)") are dropped, N'...' literals lose the N, "INSERT [t]" gets
    /// its INTO, and a leading "SELECT TOP (n)" becomes a LIMIT. Parameters of any ADO.NET kind
    /// (SqlParameter included) are handed on by name and value.
    /// </summary>
    public sealed class StandInCommand : DbCommand
    {
        private StandInConnection connection;
        private StandInTransaction transaction;
        private readonly StandInParameterCollection parameters = new StandInParameterCollection();

        public override string CommandText { get; set; }
        public override int CommandTimeout { get; set; }
        public override CommandType CommandType { get; set; } = CommandType.Text;
        public override bool DesignTimeVisible { get; set; }
        public override UpdateRowSource UpdatedRowSource { get; set; }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set
            {
                if (value != null && !(value is StandInConnection))
                    throw new InvalidOperationException("A stand-in command needs a stand-in connection.");
                connection = (StandInConnection)value;
            }
        }

        protected override DbTransaction DbTransaction
        {
            get { return transaction; }
            set { transaction = (StandInTransaction)value; }
        }

        protected override DbParameterCollection DbParameterCollection { get { return parameters; } }

        protected override DbParameter CreateDbParameter() { return new StandInParameter(); }

        public override void Cancel() { }

        public override void Prepare() { }

        internal StandInCommand Copy()
        {
            var c = new StandInCommand();
            c.CommandText = CommandText;
            c.CommandType = CommandType;
            c.CommandTimeout = CommandTimeout;
            foreach (DbParameter p in parameters)
                c.parameters.Add(StandInParameter.CopyOf(p));
            return c;
        }

        private static readonly Regex Hint = new Regex(@"\s*(?:with\s*)?\(\s*nolock\s*\)", RegexOptions.IgnoreCase);
        private static readonly Regex NationalLiteral = new Regex(@"(?<![\w\]])N'");
        private static readonly Regex InsertInto = new Regex(@"^\s*INSERT\s+(?!INTO\b)", RegexOptions.IgnoreCase);
        private static readonly Regex Top = new Regex(@"^\s*SELECT\s+TOP\s*\(\s*(\d+)\s*\)", RegexOptions.IgnoreCase);

        /// <summary>
        /// The SQLite form of a SQL Server command text.
        /// </summary>
        public static string Translate(string sql)
        {
            string s = Hint.Replace(sql, "");
            s = NationalLiteral.Replace(s, "'");
            s = InsertInto.Replace(s, "INSERT INTO ");
            Match top = Top.Match(s);
            if (top.Success)
                s = "SELECT " + s.Substring(top.Length) + " LIMIT " + top.Groups[1].Value;
            return s;
        }

        private SqliteCommand Build()
        {
            if (connection == null || connection.Inner == null)
                throw new InvalidOperationException("The command's connection is not open.");
            if (CommandType != CommandType.Text)
                throw new NotSupportedException("Only text commands run on the stand-in.");
            var c = connection.Inner.CreateCommand();
            c.CommandText = Translate(CommandText);
            if (transaction != null)
                c.Transaction = transaction.Inner;
            foreach (DbParameter p in parameters)
            {
                string name = p.ParameterName ?? "";
                if (!name.StartsWith("@") && !name.StartsWith(":") && !name.StartsWith("$"))
                    name = "@" + name;
                c.Parameters.Add(new SqliteParameter(name, p.Value ?? DBNull.Value));
            }
            return c;
        }

        public override int ExecuteNonQuery()
        {
            using (var c = Build())
                return c.ExecuteNonQuery();
        }

        public override object ExecuteScalar()
        {
            using (var c = Build())
                return c.ExecuteScalar();
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            var c = Build();
            return c.ExecuteReader(behavior & ~CommandBehavior.CloseConnection);
        }
    }

    public sealed class StandInParameter : DbParameter
    {
        public override DbType DbType { get; set; }
        public override ParameterDirection Direction { get; set; } = ParameterDirection.Input;
        public override bool IsNullable { get; set; }
        public override string ParameterName { get; set; }
        public override int Size { get; set; }
        public override string SourceColumn { get; set; }
        public override bool SourceColumnNullMapping { get; set; }
        public override object Value { get; set; }

        public override void ResetDbType() { DbType = DbType.String; }

        internal static StandInParameter CopyOf(DbParameter p)
        {
            return new StandInParameter
            {
                DbType = p.DbType,
                Direction = p.Direction,
                IsNullable = p.IsNullable,
                ParameterName = p.ParameterName,
                Size = p.Size,
                SourceColumn = p.SourceColumn,
                Value = p.Value
            };
        }
    }

    public sealed class StandInParameterCollection : DbParameterCollection
    {
        private readonly List<DbParameter> items = new List<DbParameter>();

        private static string Bare(string name)
        {
            return (name ?? "").TrimStart('@', ':', '$');
        }

        public override int Count { get { return items.Count; } }
        public override object SyncRoot { get { return ((ICollection)items).SyncRoot; } }

        public override int Add(object value)
        {
            items.Add((DbParameter)value);
            return items.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values)
                Add(v);
        }

        public override void Clear() { items.Clear(); }
        public override bool Contains(object value) { return items.Contains((DbParameter)value); }
        public override bool Contains(string value) { return IndexOf(value) >= 0; }
        public override void CopyTo(Array array, int index) { ((ICollection)items).CopyTo(array, index); }
        public override IEnumerator GetEnumerator() { return items.GetEnumerator(); }
        public override int IndexOf(object value) { return items.IndexOf((DbParameter)value); }

        public override int IndexOf(string parameterName)
        {
            for (int i = 0; i < items.Count; i++)
                if (string.Equals(Bare(items[i].ParameterName), Bare(parameterName), StringComparison.OrdinalIgnoreCase))
                    return i;
            return -1;
        }

        public override void Insert(int index, object value) { items.Insert(index, (DbParameter)value); }
        public override void Remove(object value) { items.Remove((DbParameter)value); }
        public override void RemoveAt(int index) { items.RemoveAt(index); }
        public override void RemoveAt(string parameterName) { items.RemoveAt(IndexOf(parameterName)); }

        protected override DbParameter GetParameter(int index) { return items[index]; }

        protected override DbParameter GetParameter(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0)
                throw new IndexOutOfRangeException(parameterName);
            return items[i];
        }

        protected override void SetParameter(int index, DbParameter value) { items[index] = value; }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            int i = IndexOf(parameterName);
            if (i < 0)
                items.Add(value);
            else
                items[i] = value;
        }
    }
}
