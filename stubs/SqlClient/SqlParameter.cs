// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the parameter and its value's conversion to the parameter's SqlDbType when the
// command runs (from strings with the current culture, text cut to Size, ISO dates).
using System;
using System.Data.Common;
using System.Globalization;

namespace System.Data.SqlClient
{
    public sealed class SqlParameter : DbParameter
    {
        private SqlDbType? sqlDbType;
        private string name = "";

        public SqlParameter()
        {
            Direction = ParameterDirection.Input;
            SourceColumn = "";
            SourceVersion = DataRowVersion.Current;
        }

        public SqlParameter(string parameterName, SqlDbType dbType, int size) : this()
        {
            ParameterName = parameterName;
            SqlDbType = dbType;
            Size = size;
        }

        public SqlParameter(string parameterName, object value) : this()
        {
            ParameterName = parameterName;
            Value = value;
        }

        public override string ParameterName
        {
            get { return name; }
            set { name = value ?? ""; }
        }

        public override object Value { get; set; }

        /// <summary>The type given, or the one SqlClient infers from the value (a string is NVarChar).</summary>
        public SqlDbType SqlDbType
        {
            get
            {
                if (sqlDbType.HasValue) return sqlDbType.Value;
                object v = Value;
                if (v is int) return SqlDbType.Int;
                if (v is long) return SqlDbType.BigInt;
                if (v is short) return SqlDbType.SmallInt;
                if (v is byte) return SqlDbType.TinyInt;
                if (v is bool) return SqlDbType.Bit;
                if (v is double) return SqlDbType.Float;
                if (v is float) return SqlDbType.Real;
                if (v is decimal) return SqlDbType.Decimal;
                if (v is DateTime) return SqlDbType.DateTime;
                if (v is byte[]) return SqlDbType.VarBinary;
                // Anything else, a Guid among them, counts as NVarChar here; SqlClient infers
                // UniqueIdentifier for a Guid.
                return SqlDbType.NVarChar;
            }
            set { sqlDbType = value; }
        }

        /// <summary>
        /// DbType is stored apart from SqlDbType, so setting either leaves the other unchanged,
        /// whereas SqlClient keeps the two in step.
        /// </summary>
        public override DbType DbType { get; set; }

        public override ParameterDirection Direction { get; set; }

        public override bool IsNullable { get; set; }

        public override int Size { get; set; }

        public override string SourceColumn { get; set; }

        public override bool SourceColumnNullMapping { get; set; }

        public override DataRowVersion SourceVersion { get; set; }

        public override void ResetDbType()
        {
            // Only the SqlDbType is reset; DbType keeps whatever was set, unlike SqlClient, where
            // both go back to being inferred from the value.
            sqlDbType = null;
        }

        /// <summary>
        /// The value as the server gets it: converted to the SqlDbType (InvalidCastException
        /// "Failed to convert parameter value from a String to a Int32." when it cannot be),
        /// text cut to Size, date-like text as 'yyyy-MM-dd HH:mm:ss'. Null when no value is set.
        /// </summary>
        internal Variable ToVariable()
        {
            string n = name.Trim();
            if (!n.StartsWith("@")) n = "@" + n;
            SqlDbType type = SqlDbType;
            Variable v = new Variable { Name = n, Type = TsqlType.FromSqlDbType(type, Size), Value = Value };
            object value = Value;
            if (value == null || value is DBNull) return v;
            Type target = null;
            try
            {
                switch (type)
                {
                    case SqlDbType.Int: target = typeof(int); break;
                    case SqlDbType.SmallInt: target = typeof(short); break;
                    case SqlDbType.TinyInt: target = typeof(byte); break;
                    case SqlDbType.BigInt: target = typeof(long); break;
                    case SqlDbType.Bit: target = typeof(bool); break;
                    case SqlDbType.Float: target = typeof(double); break;
                    case SqlDbType.Real: target = typeof(float); break;
                    case SqlDbType.Decimal:
                    case SqlDbType.Money:
                    case SqlDbType.SmallMoney:
                        target = typeof(decimal);
                        break;
                    case SqlDbType.DateTime:
                    case SqlDbType.SmallDateTime:
                    case SqlDbType.Date:
                    case SqlDbType.DateTime2:
                        target = typeof(DateTime);
                        if (!(value is DateTime)) value = DateTime.Parse(value.ToString(), CultureInfo.CurrentCulture);
                        if (type == SqlDbType.SmallDateTime) value = Values.ConvertTo(value, v.Type);
                        break;
                    case SqlDbType.Image:
                    case SqlDbType.VarBinary:
                    case SqlDbType.Binary:
                        target = typeof(byte[]);
                        if (!(value is byte[])) throw new InvalidCastException();
                        break;
                    default:
                        target = typeof(string);
                        string s = value as string ?? Convert.ToString(value, CultureInfo.CurrentCulture);
                        if (Size > 0 && s.Length > Size) s = s.Substring(0, Size);
                        value = Values.NormaliseDate(s);
                        break;
                }
                if (target != typeof(string) && target != typeof(DateTime) && target != typeof(byte[]))
                {
                    value = Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
                }
            }
            catch (Exception e)
            {
                if (!(e is FormatException || e is InvalidCastException || e is OverflowException)) throw;
                throw new InvalidCastException("Failed to convert parameter value from a " + Value.GetType().Name + " to a " + target.Name + ".", e);
            }
            v.Value = value;
            return v;
        }
    }
}
