// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the local transaction; once committed or rolled back it counts as none.
using System;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlTransaction : DbTransaction
    {
        private SqlConnection connection;
        private readonly IsolationLevel level;

        internal SqlTransaction(SqlConnection connection, IsolationLevel level)
        {
            this.connection = connection;
            this.level = level;
        }

        public new SqlConnection Connection
        {
            get { return connection; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
        }

        public override IsolationLevel IsolationLevel
        {
            // This stub gives the level even after Commit or Rollback, where SqlClient throws
            // InvalidOperationException.
            get { return level; }
        }

        internal bool Finished
        {
            get { return connection == null; }
        }

        public override void Commit()
        {
            Finish("COMMIT");
        }

        public override void Rollback()
        {
            Finish("ROLLBACK");
        }

        private void Finish(string sql)
        {
            if (connection == null) throw new InvalidOperationException("This SqlTransaction has completed; it is no longer usable.");
            SqlConnection c = connection;
            connection = null;
            c.Pending = null;
            try
            {
                c.Engine.Run(sql);
            }
            catch (SqliteException e)
            {
                if (!e.Message.Contains("no transaction is active")) throw new SqlException(e.Message.Substring(e.Message.IndexOf('\n') + 1), e);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && connection != null) Rollback();
            base.Dispose(disposing);
        }
    }
}
