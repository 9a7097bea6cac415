// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the data adapter (Fill comes from DbDataAdapter).
using System;
using System.Data.Common;

namespace System.Data.SqlClient
{
    /// <summary>Fill(DataSet) comes from DbDataAdapter: table "Table", unnamed columns "Column1".</summary>
    public sealed class SqlDataAdapter : DbDataAdapter
    {
        public SqlDataAdapter()
        {
        }

        public new SqlCommand SelectCommand
        {
            get { return (SqlCommand)base.SelectCommand; }
            set { base.SelectCommand = value; }
        }
    }
}
