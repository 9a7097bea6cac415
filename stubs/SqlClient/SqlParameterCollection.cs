// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the command's parameters, in the order they were added.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Common;
using System.Linq;

namespace System.Data.SqlClient
{
    public sealed class SqlParameterCollection : DbParameterCollection
    {
        private readonly List<SqlParameter> list = new List<SqlParameter>();

        internal SqlParameterCollection()
        {
        }

        /// <summary>
        /// Unlike SqlClient, which throws ArgumentNullException for a null parameter and
        /// ArgumentException for one already held by another collection, this stub adds either one.
        /// </summary>
        public SqlParameter Add(SqlParameter parameter)
        {
            list.Add(parameter);
            return parameter;
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, 0));
        }

        public SqlParameter Add(string parameterName, SqlDbType sqlDbType, int size)
        {
            return Add(new SqlParameter(parameterName, sqlDbType, size));
        }

        public SqlParameter AddWithValue(string parameterName, object value)
        {
            return Add(new SqlParameter(parameterName, value));
        }

        public new SqlParameter this[int index]
        {
            get { return list[index]; }
            set { list[index] = value; }
        }

        public new SqlParameter this[string parameterName]
        {
            get { return list[IndexOrThrow(parameterName)]; }
            set { list[IndexOrThrow(parameterName)] = value; }
        }

        private int IndexOrThrow(string parameterName)
        {
            int i = IndexOf(parameterName);
            if (i < 0) throw new IndexOutOfRangeException("An SqlParameter with ParameterName '" + parameterName + "' is not contained by this SqlParameterCollection.");
            return i;
        }

        /// <summary>The parameters as variables; for a text batch those without a value are left out.</summary>
        internal List<Variable> Variables(bool skipUnset)
        {
            return list.Where(p => !(skipUnset && p.Value == null)).Select(p => p.ToVariable()).ToList();
        }

        public override int Count
        {
            get { return list.Count; }
        }

        public override object SyncRoot
        {
            get { return ((ICollection)list).SyncRoot; }
        }

        public override int Add(object value)
        {
            // A null value is added to the list here, where SqlClient throws
            // ArgumentNullException.
            list.Add((SqlParameter)value);
            return list.Count - 1;
        }

        public override void AddRange(Array values)
        {
            foreach (object v in values) Add(v);
        }

        public override void Clear()
        {
            list.Clear();
        }

        public override bool Contains(object value)
        {
            return list.Contains(value as SqlParameter);
        }

        public override bool Contains(string value)
        {
            return IndexOf(value) >= 0;
        }

        public override void CopyTo(Array array, int index)
        {
            ((ICollection)list).CopyTo(array, index);
        }

        public override IEnumerator GetEnumerator()
        {
            return list.GetEnumerator();
        }

        protected override DbParameter GetParameter(int index)
        {
            return list[index];
        }

        protected override DbParameter GetParameter(string parameterName)
        {
            return this[parameterName];
        }

        public override int IndexOf(object value)
        {
            return list.IndexOf(value as SqlParameter);
        }

        public override int IndexOf(string parameterName)
        {
            int i = list.FindIndex(p => p.ParameterName == parameterName);
            return i >= 0 ? i : list.FindIndex(p => p.ParameterName.Equals(parameterName, StringComparison.OrdinalIgnoreCase));
        }

        public override void Insert(int index, object value)
        {
            list.Insert(index, (SqlParameter)value);
        }

        public override void Remove(object value)
        {
            // A parameter that is not in the list is ignored here, where SqlClient throws
            // ArgumentException.
            list.Remove(value as SqlParameter);
        }

        public override void RemoveAt(int index)
        {
            list.RemoveAt(index);
        }

        public override void RemoveAt(string parameterName)
        {
            list.RemoveAt(IndexOrThrow(parameterName));
        }

        protected override void SetParameter(int index, DbParameter value)
        {
            list[index] = (SqlParameter)value;
        }

        protected override void SetParameter(string parameterName, DbParameter value)
        {
            list[IndexOrThrow(parameterName)] = (SqlParameter)value;
        }
    }
}
