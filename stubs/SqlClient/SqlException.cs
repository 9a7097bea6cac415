// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the exception, its text as SQL Server's where the program reads it.
using System;
using System.Data.Common;

namespace System.Data.SqlClient
{
    /// <summary>An error from the database, in SQL Server's words where the program reads them.</summary>
    [Serializable]
    public sealed class SqlException : DbException
    {
        internal SqlException(string message) : base(message)
        {
        }

        internal SqlException(string message, Exception inner) : base(message, inner)
        {
        }

        public override string ToString()
        {
            string s = GetType().FullName + ": " + Message;
            return StackTrace == null ? s : s + Environment.NewLine + StackTrace;
        }
    }
}
