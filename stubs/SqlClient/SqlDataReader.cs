// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the reader over a batch's one result set, read in full when the command ran; columns
// are looked up by name as SqlClient does (exact case first, then any case).
using System;
using System.Collections;
using System.Data.Common;

namespace System.Data.SqlClient
{
    public sealed class SqlDataReader : DbDataReader
    {
        private readonly ResultSet rs;
        private readonly int affected;
        private readonly SqlConnection connection;
        private int row = -1;
        private bool closed;

        internal SqlDataReader(ResultSet rs, int affected, SqlConnection connection)
        {
            this.rs = rs;
            this.affected = affected;
            this.connection = connection;
        }

        public override bool Read()
        {
            if (closed) throw new InvalidOperationException("Invalid attempt to call Read when reader is closed.");
            if (rs == null || row >= rs.Rows.Count) return false;
            row++;
            return row < rs.Rows.Count;
        }

        public override void Close()
        {
            if (closed) return;
            closed = true;
            connection.ReaderClosed(this);
        }

        public override bool IsClosed
        {
            get { return closed; }
        }

        public override int FieldCount
        {
            get { return rs == null ? 0 : rs.Names.Length; }
        }

        public override bool HasRows
        {
            get { return rs != null && rs.Rows.Count > 0; }
        }

        public override int RecordsAffected
        {
            get { return affected; }
        }

        public override int Depth
        {
            get { return 0; }
        }

        /// <summary>
        /// Always false: a batch yields at most one result set here, where SqlClient moves on to
        /// the batch's next one.
        /// </summary>
        public override bool NextResult()
        {
            return false;
        }

        public override object this[int ordinal]
        {
            get { return GetValue(ordinal); }
        }

        public override object this[string name]
        {
            get { return GetValue(GetOrdinal(name)); }
        }

        public override string GetName(int ordinal)
        {
            return rs.Names[ordinal];
        }

        public override int GetOrdinal(string name)
        {
            int i = rs == null ? -1 : Array.IndexOf(rs.Names, name);
            if (i < 0 && rs != null) i = Array.FindIndex(rs.Names, n => string.Equals(n, name, StringComparison.OrdinalIgnoreCase));
            if (i < 0) throw new IndexOutOfRangeException(name);
            return i;
        }

        public override object GetValue(int ordinal)
        {
            if (closed || rs == null || row < 0 || row >= rs.Rows.Count) throw new InvalidOperationException("Invalid attempt to read when no data is present.");
            return rs.Rows[row][ordinal];
        }

        public override int GetValues(object[] values)
        {
            int n = Math.Min(values.Length, FieldCount);
            for (int i = 0; i < n; i++) values[i] = GetValue(i);
            return n;
        }

        public override bool IsDBNull(int ordinal)
        {
            return GetValue(ordinal) is DBNull;
        }

        public override Type GetFieldType(int ordinal)
        {
            return rs.Types[ordinal].ClrType;
        }

        public override string GetDataTypeName(int ordinal)
        {
            switch (rs.Types[ordinal].Kind)
            {
                case SqlKind.Bit: return "bit";
                case SqlKind.Int: return "int";
                case SqlKind.BigInt: return "bigint";
                case SqlKind.Decimal: return "decimal";
                case SqlKind.Float: return "float";
                case SqlKind.Date: return "datetime";
                case SqlKind.Binary: return "varbinary";
                // Any other kind, text included, is named varchar, where SqlClient gives the
                // column's declared type such as nvarchar.
                default: return "varchar";
            }
        }

        public override DataTable GetSchemaTable()
        {
            // SqlClient returns a table describing each column; here the call throws.
            throw new NotSupportedException("GetSchemaTable is not supported by this stand-in.");
        }

        public override IEnumerator GetEnumerator()
        {
            return new DbEnumerator(this);
        }

        /// <summary>
        /// These getters convert the value with Convert, so an int column read by GetBoolean or
        /// GetInt64 succeeds; SqlClient performs no such conversion and throws InvalidCastException
        /// when the column's type differs.
        /// </summary>
        public override bool GetBoolean(int ordinal) { return Convert.ToBoolean(GetValue(ordinal)); }

        public override byte GetByte(int ordinal) { return Convert.ToByte(GetValue(ordinal)); }

        public override char GetChar(int ordinal) { return Convert.ToChar(GetValue(ordinal)); }

        public override DateTime GetDateTime(int ordinal) { return (DateTime)GetValue(ordinal); }

        public override decimal GetDecimal(int ordinal) { return Convert.ToDecimal(GetValue(ordinal)); }

        public override double GetDouble(int ordinal) { return Convert.ToDouble(GetValue(ordinal)); }

        public override float GetFloat(int ordinal) { return Convert.ToSingle(GetValue(ordinal)); }

        /// <summary>
        /// Parses the stored text, where SqlClient needs a uniqueidentifier column.
        /// </summary>
        public override Guid GetGuid(int ordinal) { return new Guid(GetString(ordinal)); }

        public override short GetInt16(int ordinal) { return Convert.ToInt16(GetValue(ordinal)); }

        public override int GetInt32(int ordinal) { return Convert.ToInt32(GetValue(ordinal)); }

        public override long GetInt64(int ordinal) { return Convert.ToInt64(GetValue(ordinal)); }

        public override string GetString(int ordinal) { return (string)GetValue(ordinal); }

        public override long GetBytes(int ordinal, long dataOffset, byte[] buffer, int bufferOffset, int length)
        {
            byte[] data = (byte[])GetValue(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            Array.Copy(data, dataOffset, buffer, bufferOffset, n);
            return n;
        }

        public override long GetChars(int ordinal, long dataOffset, char[] buffer, int bufferOffset, int length)
        {
            string data = GetString(ordinal);
            if (buffer == null) return data.Length;
            int n = (int)Math.Max(0, Math.Min(length, data.Length - dataOffset));
            data.CopyTo((int)dataOffset, buffer, bufferOffset, n);
            return n;
        }
    }
}
