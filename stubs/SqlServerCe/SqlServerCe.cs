// Stand-in for SQL Server Compact (System.Data.SqlServerCe), which can't be had here: only the
// members the program calls, doing the work through Mono.Data.Sqlite on the same .sdf file.
using System;
using System.Data;
using System.Data.Common;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.SqlServerCe
{
    public class SqlCeException : DbException
    {
        public SqlCeException(Exception inner) : base(inner.Message, inner) { }
    }

    public class SqlCeConnection : IDisposable
    {
        internal readonly SqliteConnection Inner;

        /// <summary>
        /// Takes "Data Source = path" as the program writes it, a Windows path with backslashes.
        /// </summary>
        public SqlCeConnection(string connectionString)
        {
            string path = connectionString.Substring(connectionString.IndexOf('=') + 1).Trim();
            if (Path.DirectorySeparatorChar == '/')
                path = path.Replace('\\', '/');
            Inner = new SqliteConnection("Data Source=" + path + ";FailIfMissing=True");
        }

        public void Open()
        {
            try { Inner.Open(); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }

        public void Close() { Inner.Close(); }

        public void Dispose() { Inner.Dispose(); }

        /// <summary>
        /// Closing the connection before Commit rolls the transaction back.
        /// </summary>
        public SqlCeTransaction BeginTransaction()
        {
            try { return new SqlCeTransaction(Inner.BeginTransaction()); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }
    }

    public class SqlCeTransaction
    {
        internal readonly SqliteTransaction Inner;

        internal SqlCeTransaction(SqliteTransaction inner) { Inner = inner; }

        public void Commit()
        {
            try { Inner.Commit(); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }
    }

    public class SqlCeParameterCollection
    {
        private readonly SqliteCommand command;

        internal SqlCeParameterCollection(SqliteCommand command) { this.command = command; }

        public void AddWithValue(string parameterName, object value)
        {
            command.Parameters.AddWithValue(parameterName, value);
        }
    }

    public class SqlCeCommand : IDisposable
    {
        private readonly SqliteCommand inner;
        private SqlCeConnection connection;

        public SqlCeCommand(string commandText)
        {
            // SQL CE's @@IDENTITY is the id that the connection inserted last.
            inner = new SqliteCommand(commandText.Replace("@@IDENTITY", "last_insert_rowid()"));
            Parameters = new SqlCeParameterCollection(inner);
        }

        public SqlCeCommand(string commandText, SqlCeConnection connection) : this(commandText)
        {
            Connection = connection;
        }

        public SqlCeConnection Connection
        {
            get { return connection; }
            // A null value throws NullReferenceException here, unlike SqlCeCommand, which accepts
            // a null Connection.
            set { connection = value; inner.Connection = value.Inner; }
        }

        public SqlCeTransaction Transaction
        {
            set { inner.Transaction = value.Inner; }
        }

        /// <summary>
        /// The stub stores CommandType but never passes it on, so every command runs as SQL text.
        /// SQL Server Compact also honours CommandType.TableDirect.
        /// </summary>
        public CommandType CommandType { get; set; }

        public SqlCeParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            try { return inner.ExecuteNonQuery(); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }

        public object ExecuteScalar()
        {
            try { return SqlCeDataReader.AsCeValue(inner.ExecuteScalar()); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }

        public SqlCeDataReader ExecuteReader()
        {
            try { return new SqlCeDataReader(inner.ExecuteReader()); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }

        public void Dispose() { inner.Dispose(); }
    }

    public class SqlCeDataReader : IDisposable
    {
        private readonly SqliteDataReader inner;

        internal SqlCeDataReader(SqliteDataReader inner) { this.inner = inner; }

        /// <summary>
        /// SQLite keeps every integer as 64 bits; SQL CE gives the int columns as Int32.
        /// </summary>
        internal static object AsCeValue(object value)
        {
            // Every 64-bit integer is narrowed, so a value outside the Int32 range throws
            // OverflowException. SQL Server Compact would return a bigint column as Int64.
            return value is long ? (object)checked((int)(long)value) : value;
        }

        public bool Read()
        {
            try { return inner.Read(); }
            catch (SqliteException e) { throw new SqlCeException(e); }
        }

        public object this[string name] { get { return AsCeValue(inner[name]); } }

        public void Close() { inner.Close(); }

        public void Dispose() { inner.Dispose(); }
    }
}
