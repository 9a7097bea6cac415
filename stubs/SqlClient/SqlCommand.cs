// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the command, running T-SQL text batches and stored procedures through the stand-in's
// interpreter, with its parameters as the batch's variables or the procedure's arguments.
using System;
using System.Collections.Generic;
using System.Data.Common;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    public sealed class SqlCommand : DbCommand
    {
        private SqlConnection connection;
        private SqlTransaction transaction;
        private readonly SqlParameterCollection parameters = new SqlParameterCollection();
        private string commandText = "";

        public SqlCommand()
        {
            CommandType = CommandType.Text;
            CommandTimeout = 30;
        }

        public override string CommandText
        {
            get { return commandText; }
            set { commandText = value ?? ""; }
        }

        /// <summary>
        /// CommandTimeout is kept but no run reads it, so a command never times out here, unlike
        /// SqlClient, which gives up after that many seconds.
        /// </summary>
        public override int CommandTimeout { get; set; }

        public override CommandType CommandType { get; set; }

        public override bool DesignTimeVisible { get; set; }

        public override UpdateRowSource UpdatedRowSource { get; set; }

        public new SqlConnection Connection
        {
            get { return connection; }
            set { connection = value; }
        }

        protected override DbConnection DbConnection
        {
            get { return connection; }
            set { connection = (SqlConnection)value; }
        }

        public new SqlParameterCollection Parameters
        {
            get { return parameters; }
        }

        protected override DbParameterCollection DbParameterCollection
        {
            get { return parameters; }
        }

        /// <summary>A committed or rolled back transaction counts as none, as in SqlClient.</summary>
        public new SqlTransaction Transaction
        {
            get { return transaction != null && transaction.Finished ? null : transaction; }
            set { transaction = value; }
        }

        protected override DbTransaction DbTransaction
        {
            get { return Transaction; }
            set { transaction = (SqlTransaction)value; }
        }

        /// <summary>
        /// Does nothing here; SqlClient's Cancel asks the server to stop the command running on
        /// this connection.
        /// </summary>
        public override void Cancel()
        {
        }

        /// <summary>
        /// Does nothing here, while SqlClient prepares the statement on the server before its first
        /// run.
        /// </summary>
        public override void Prepare()
        {
        }

        protected override DbParameter CreateDbParameter()
        {
            return new SqlParameter();
        }

        public new SqlDataReader ExecuteReader()
        {
            return (SqlDataReader)ExecuteDbDataReader(CommandBehavior.Default);
        }

        protected override DbDataReader ExecuteDbDataReader(CommandBehavior behavior)
        {
            int affected;
            // behavior is not read, so flags such as CloseConnection or SingleRow have no effect
            // here, while SqlClient honours them.
            ResultSet rs = Run("ExecuteReader", out affected);
            SqlDataReader reader = new SqlDataReader(rs, affected, connection);
            connection.SetReader(reader);
            return reader;
        }

        public override object ExecuteScalar()
        {
            int affected;
            ResultSet rs = Run("ExecuteScalar", out affected);
            return rs == null || rs.Rows.Count == 0 || rs.Names.Length == 0 ? null : rs.Rows[0][0];
        }

        public override int ExecuteNonQuery()
        {
            int affected;
            Run("ExecuteNonQuery", out affected);
            return affected;
        }

        private ResultSet Run(string method, out int affected)
        {
            if (connection == null) throw new InvalidOperationException(method + ": Connection property has not been initialized.");
            if (connection.State != ConnectionState.Open)
            {
                throw new InvalidOperationException(method + " requires an open and available Connection. The connection's current state is closed.");
            }
            connection.CheckReader();
            SqlTransaction tx = Transaction;
            if (tx == null && connection.Pending != null)
            {
                throw new InvalidOperationException(method + " requires the command to have a transaction when the connection assigned to the command is in a pending local transaction.  The Transaction property of the command has not been initialized.");
            }
            if (tx != null && tx.Connection != connection)
            {
                throw new InvalidOperationException("The transaction is either not associated with the current connection or has been completed.");
            }
            if (commandText.Trim().Length == 0) throw new InvalidOperationException(method + ": CommandText property has not been initialized");
            List<Variable> args = parameters.Variables(CommandType != CommandType.StoredProcedure);
            try
            {
                if (CommandType == CommandType.StoredProcedure) return connection.Engine.RunProcedure(commandText.Trim(), args, out affected);
                return connection.Engine.RunText(commandText, args, out affected);
            }
            catch (SqliteException e)
            {
                throw new SqlException(e.Message.Substring(e.Message.IndexOf('\n') + 1), e);
            }
        }
    }
}
