// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the connection. "Data Source=ValsaTor.db" names a SQLite file beside the exe (or an
// absolute path); when Open finds it missing it makes it by running Database/*.sql beside the exe.
using System;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlConnection : DbConnection
    {
        private string connectionString = "";
        private string path = "";
        private SqliteConnection db;
        private bool multipleReaders;
        private WeakReference openReader;

        internal Engine Engine;
        internal SqlTransaction Pending;

        public SqlConnection()
        {
        }

        public SqlConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public override string ConnectionString
        {
            get { return connectionString; }
            set
            {
                if (db != null) throw new InvalidOperationException("Not allowed to change the 'ConnectionString' property. The connection's current state is open.");
                connectionString = value ?? "";
            }
        }

        public override string Database
        {
            get { return Path.GetFileNameWithoutExtension(path); }
        }

        public override string DataSource
        {
            get { return path; }
        }

        public override string ServerVersion
        {
            // A fixed version string, where SqlClient reports the version of the server it
            // connected to.
            get { return "10.50.1600"; }
        }

        public override ConnectionState State
        {
            get { return db != null ? ConnectionState.Open : ConnectionState.Closed; }
        }

        public override void ChangeDatabase(string databaseName)
        {
            // SqlClient switches to the named database; here every name is refused.
            throw new NotSupportedException("This stand-in has one database.");
        }

        public override void Open()
        {
            if (db != null) throw new InvalidOperationException("The connection was not closed. The connection's current state is open.");
            DbConnectionStringBuilder b = new DbConnectionStringBuilder { ConnectionString = connectionString };
            object source = null, mars;
            // Only these keys and MultipleActiveResultSets are read; credentials, timeouts,
            // pooling and any other keys are accepted but have no effect, unlike SqlClient.
            foreach (string key in new[] { "Data Source", "Server", "AttachDbFilename" })
            {
                if (b.TryGetValue(key, out source)) break;
            }
            if (source == null || source.ToString().Trim().Length == 0) throw new InvalidOperationException("The ConnectionString property has not been initialized.");
            multipleReaders = b.TryGetValue("MultipleActiveResultSets", out mars) && mars.ToString().Trim().Equals("true", StringComparison.OrdinalIgnoreCase);
            path = source.ToString().Trim();
            if (!Path.IsPathRooted(path)) path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            bool fresh = !File.Exists(path);
            TsqlFunctions.Register();
            SqliteConnection c = new SqliteConnection("Data Source=" + path);
            try
            {
                c.Open();
                Engine = new Engine(c);
                Engine.Run(Schema.MetadataDdl);
                Engine.Schema.DatabaseName = Database;
                if (fresh) Create();
                Engine.Schema.Load(c);
                db = c;
            }
            catch (Exception e)
            {
                Engine = null;
                c.Dispose();
                if (fresh && File.Exists(path)) File.Delete(path);
                if (e is SqlException) throw;
                throw new SqlException("Cannot open database \"" + path + "\": " + e.Message, e);
            }
        }

        // The program's database: every Database/*.sql beside the exe, in name order, in one transaction.
        private void Create()
        {
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Database");
            string[] files = Directory.Exists(dir) ? Directory.GetFiles(dir, "*.sql") : new string[0];
            Array.Sort(files, StringComparer.Ordinal);
            Engine.Run("BEGIN");
            foreach (string file in files)
            {
                try
                {
                    Engine.RunScript(File.ReadAllText(file));
                }
                catch (Exception e)
                {
                    throw new SqlException(Path.GetFileName(file) + ": " + e.Message, e);
                }
            }
            Engine.Run("COMMIT");
        }

        public override void Close()
        {
            if (db == null) return;
            if (Pending != null) Pending.Rollback();
            // The SQLite connection is disposed outright, where SqlClient by default returns the
            // connection to its pool.
            db.Dispose();
            db = null;
            Engine = null;
            openReader = null;
        }

        public new SqlTransaction BeginTransaction()
        {
            return BeginTransaction(IsolationLevel.ReadCommitted);
        }

        public new SqlTransaction BeginTransaction(IsolationLevel iso)
        {
            if (db == null) throw new InvalidOperationException("Invalid operation. The connection is closed.");
            if (Pending != null) throw new InvalidOperationException("SqlConnection does not support parallel transactions.");
            CheckReader();
            // Every isolation level starts the same plain SQLite BEGIN, whereas SqlClient sets the
            // requested level on the server.
            Engine.Run("BEGIN");
            Pending = new SqlTransaction(this, iso);
            return Pending;
        }

        protected override DbTransaction BeginDbTransaction(IsolationLevel isolationLevel)
        {
            return BeginTransaction(isolationLevel);
        }

        protected override DbCommand CreateDbCommand()
        {
            return new SqlCommand { Connection = this };
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing) Close();
            base.Dispose(disposing);
        }

        internal void SetReader(SqlDataReader reader)
        {
            openReader = new WeakReference(reader);
        }

        internal void ReaderClosed(SqlDataReader reader)
        {
            if (openReader != null && openReader.Target == reader) openReader = null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private bool ReaderOpen()
        {
            SqlDataReader r = openReader == null ? null : openReader.Target as SqlDataReader;
            return r != null && !r.IsClosed;
        }

        // Overwrites the stack below the caller, so that no stale copy of a reader's address keeps
        // it alive through Mono's conservative scan of the stack.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static long Scrub(int depth)
        {
            long a = depth, b = a * 3, c = b ^ a, d = c + b, e = d * 5, f = e - a;
            return depth > 0 ? Scrub(depth - 1) + a + b + c + d + e + f : 0;
        }

        /// <summary>
        /// SQL Server without MARS: no command while a reader of the connection is open. A reader
        /// nobody can reach any more is let go, as the collector would finally let it go.
        /// </summary>
        internal void CheckReader()
        {
            if (multipleReaders || openReader == null) return;
            if (ReaderOpen())
            {
                Scrub(64);
                GC.Collect();
                GC.WaitForPendingFinalizers();
                if (ReaderOpen()) throw new InvalidOperationException("There is already an open DataReader associated with this Command which must be closed first.");
            }
            openReader = null;
        }
    }
}
