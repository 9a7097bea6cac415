// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the tables as T-SQL declared them (kept in metadata tables of the stand-in's own),
// CREATE TABLE made into SQLite's, and SQLite's constraint errors worded as SQL Server's.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class ColumnInfo
    {
        public string Name;
        public TsqlType Type;
        public bool Identity;
    }

    internal sealed class TableInfo
    {
        public string Name;
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        public long Seed = 1;

        public ColumnInfo Identity
        {
            get { return Columns.FirstOrDefault(c => c.Identity); }
        }

        public ColumnInfo Find(string column)
        {
            return Columns.FirstOrDefault(c => c.Name.Equals(column, StringComparison.OrdinalIgnoreCase));
        }
    }

    internal sealed class KeyInfo
    {
        public string Table;
        public string Name;
        public bool Primary;
        public string[] Columns;
    }

    internal sealed class Schema
    {
        public const string MetadataDdl =
            "CREATE TABLE IF NOT EXISTS _tsql_columns(tbl TEXT COLLATE NOCASE, col TEXT, ord INT, typ TEXT, ident INT, seed INT);"
            + "CREATE TABLE IF NOT EXISTS _tsql_keys(tbl TEXT COLLATE NOCASE, name TEXT, kind TEXT, cols TEXT);"
            + "CREATE TABLE IF NOT EXISTS _tsql_procs(name TEXT PRIMARY KEY COLLATE NOCASE, params TEXT, body TEXT);";

        public readonly Dictionary<string, TableInfo> Tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
        public readonly List<KeyInfo> Keys = new List<KeyInfo>();
        public string DatabaseName = "ValsaTor";

        public void Load(SqliteConnection db)
        {
            Tables.Clear();
            Keys.Clear();
            using (SqliteCommand cmd = new SqliteCommand("SELECT tbl, col, typ, ident, seed FROM _tsql_columns ORDER BY tbl, ord", db))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    TableInfo t = Table(r.GetString(0));
                    if (t == null)
                    {
                        t = new TableInfo { Name = r.GetString(0) };
                        Tables[t.Name] = t;
                    }
                    string typ = r.GetString(2);
                    int paren = typ.IndexOf('(');
                    t.Columns.Add(new ColumnInfo
                    {
                        Name = r.GetString(1),
                        Type = TsqlType.Parse(paren < 0 ? typ : typ.Substring(0, paren), paren < 0 ? "" : typ.Substring(paren + 1).TrimEnd(')'), false),
                        Identity = r.GetInt64(3) != 0
                    });
                    if (r.GetInt64(3) != 0) t.Seed = r.GetInt64(4);
                }
            }
            using (SqliteCommand cmd = new SqliteCommand("SELECT tbl, name, kind, cols FROM _tsql_keys", db))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                while (r.Read())
                {
                    Keys.Add(new KeyInfo { Table = r.GetString(0), Name = r.GetString(1), Primary = r.GetString(2) == "PRIMARY KEY", Columns = r.GetString(3).Split(',') });
                }
            }
        }

        public TableInfo Table(string name)
        {
            TableInfo t;
            return name != null && Tables.TryGetValue(name, out t) ? t : null;
        }

        public void Forget(SqliteConnection db, string table)
        {
            Tables.Remove(table);
            Keys.RemoveAll(k => k.Table.Equals(table, StringComparison.OrdinalIgnoreCase));
            foreach (string meta in new[] { "_tsql_columns", "_tsql_keys" })
            {
                using (SqliteCommand cmd = new SqliteCommand("DELETE FROM " + meta + " WHERE tbl = @t", db))
                {
                    cmd.Parameters.Add(new SqliteParameter("@t", table));
                    cmd.ExecuteNonQuery();
                }
            }
        }

        // SQL Server's name for an unnamed key: PK__/UQ__, 8 letters of the table, 16 hex digits.
        private static string AutoName(string prefix, string table, IEnumerable<string> columns)
        {
            ulong h = 14695981039346656037UL;
            foreach (char c in prefix + table + string.Join(",", columns))
            {
                h = (h ^ c) * 1099511628211UL;
            }
            return prefix + "__" + (table.Length > 8 ? table.Substring(0, 8) : table) + "__" + h.ToString("X16");
        }

        private static string Quote(string name)
        {
            return "\"" + name.Replace("\"", "\"\"") + "\"";
        }

        // The tokens of one parenthesised group starting at p, returned as text; p moves past it.
        private static string Group(List<Token> t, ref int p)
        {
            int start = p, depth = 0;
            do
            {
                if (t[p].IsSym("(")) depth++;
                else if (t[p].IsSym(")")) depth--;
                p++;
            }
            while (depth > 0 && p < t.Count);
            return string.Join(" ", t.Skip(start + 1).Take(p - start - 2).Select(x => x.Text));
        }

        private static List<string> NameList(List<Token> t, ref int p)
        {
            List<string> names = new List<string>();
            int end = p;
            Group(t, ref end);
            for (int i = p + 1; i < end - 1; i++)
            {
                if (t[i].IsName && !t[i].Is("ASC") && !t[i].Is("DESC")) names.Add(t[i].Text);
            }
            p = end;
            return names;
        }

        // SQL Server's REFERENCES t(c) [ON DELETE/UPDATE action]: not kept.
        private static void SkipReferences(List<Token> t, ref int p, int end)
        {
            p++;
            while (p < end && !t[p].IsSym(",") && !t[p].Is("CONSTRAINT") && !t[p].Is("NOT") && !t[p].Is("NULL") && !t[p].Is("DEFAULT")
                && !t[p].Is("PRIMARY") && !t[p].Is("UNIQUE") && !t[p].Is("IDENTITY"))
            {
                if (t[p].IsSym("(")) Group(t, ref p);
                else p++;
            }
        }

        /// <summary>
        /// Runs a T-SQL CREATE TABLE (tokens from CREATE) as SQLite's, keeping the declared types,
        /// the identity column and the key names in the metadata tables.
        /// </summary>
        public void CreateTable(SqliteConnection db, List<Token> t, Func<List<Token>, string> renderExpression)
        {
            int p = 2;
            string name = Translator.ObjectName(t, ref p);
            if (Table(name) != null) throw new SqlException("There is already an object named '" + name + "' in the database.");
            int close = p;
            Group(t, ref close);
            close--;
            TableInfo table = new TableInfo { Name = name };
            List<KeyInfo> keys = new List<KeyInfo>();
            List<string> defs = new List<string>();
            List<string> typeTexts = new List<string>();
            int i = p + 1;
            while (i < close)
            {
                int end = i, depth = 0;
                while (end < close && !(depth == 0 && t[end].IsSym(",")))
                {
                    if (t[end].IsSym("(")) depth++;
                    else if (t[end].IsSym(")")) depth--;
                    end++;
                }
                string constraint = null;
                ColumnInfo col = null;
                bool notNull = false;
                string def = null;
                int q = i;
                if (!(t[q].Is("CONSTRAINT") || t[q].Is("PRIMARY") || t[q].Is("UNIQUE") || t[q].Is("FOREIGN")))
                {
                    col = new ColumnInfo { Name = t[q].Text };
                    string typeName = t[q + 1].Text;
                    q += 2;
                    string args = q < end && t[q].IsSym("(") ? Group(t, ref q) : "";
                    col.Type = TsqlType.Parse(typeName, args, false);
                    table.Columns.Add(col);
                    defs.Add(null);
                    typeTexts.Add(typeName.ToLowerInvariant() + (args.Length > 0 ? "(" + args.Replace(" ", "") + ")" : ""));
                }
                // CHECK and any clause not handled below raise Incorrect syntax, though SQL Server
                // accepts CHECK constraints.
                while (q < end)
                {
                    if (t[q].Is("CONSTRAINT")) { constraint = t[q + 1].Text; q += 2; }
                    else if (t[q].Is("IDENTITY"))
                    {
                        q++;
                        col.Identity = true;
                        // Only the seed is read; an increment such as IDENTITY(1, 5) is dropped,
                        // and values step by one, unlike SQL Server, which honours the increment.
                        if (q < end && t[q].IsSym("(")) table.Seed = long.Parse(Group(t, ref q).Split(',')[0].Trim().Replace(" ", ""), CultureInfo.InvariantCulture);
                    }
                    else if (t[q].Is("NOT") && q + 1 < end && t[q + 1].Is("NULL")) { notNull = true; q += 2; }
                    else if (t[q].Is("NULL")) q++;
                    else if (t[q].Is("PRIMARY") || t[q].Is("UNIQUE"))
                    {
                        bool primary = t[q].Is("PRIMARY");
                        q += primary ? 2 : 1;
                        if (q < end && (t[q].Is("CLUSTERED") || t[q].Is("NONCLUSTERED"))) q++;
                        List<string> cols = q < end && t[q].IsSym("(") ? NameList(t, ref q) : new List<string> { col.Name };
                        keys.Add(new KeyInfo { Table = name, Primary = primary, Columns = cols.ToArray(), Name = constraint ?? AutoName(primary ? "PK" : "UQ", name, cols) });
                        constraint = null;
                    }
                    else if (t[q].Is("DEFAULT"))
                    {
                        // A named DEFAULT constraint loses its name here, while SQL Server keeps
                        // the default under that name.
                        int s = ++q;
                        if (t[q].IsSym("(")) Group(t, ref q);
                        else
                        {
                            if (t[q].IsSym("-") || t[q].IsSym("+")) q++;
                            q++;
                            if (q < end && t[q].IsSym("(")) Group(t, ref q);
                        }
                        def = renderExpression(t.GetRange(s, q - s));
                        constraint = null;
                    }
                    else if (t[q].Is("FOREIGN")) { q += 2; NameList(t, ref q); }
                    else if (t[q].Is("REFERENCES")) { SkipReferences(t, ref q, end); constraint = null; }
                    else throw new SqlException("Incorrect syntax near '" + t[q].Text + "'.");
                }
                if (col != null)
                {
                    StringBuilder d = new StringBuilder(Quote(col.Name) + " ");
                    // The identity column becomes SQLite's INTEGER PRIMARY KEY even when T-SQL
                    // declares no key on it, so its values are unique here, which IDENTITY alone
                    // does not enforce on SQL Server.
                    d.Append(col.Identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : col.Type.SqliteName);
                    if (notNull) d.Append(" NOT NULL");
                    if (def != null) d.Append(" DEFAULT (" + def + ")");
                    if (col.Type.Kind == SqlKind.Text) d.Append(" COLLATE NOCASE");
                    defs[defs.Count - 1] = d.ToString();
                }
                i = end + 1;
            }
            ColumnInfo identity = table.Identity;
            foreach (KeyInfo k in keys)
            {
                if (k.Primary && identity != null && k.Columns.Length == 1 && k.Columns[0].Equals(identity.Name, StringComparison.OrdinalIgnoreCase)) continue;
                // When the table has an identity column, a PRIMARY KEY on other columns is created
                // as UNIQUE, where SQL Server keeps it as the primary key.
                string kind = k.Primary && identity == null ? " PRIMARY KEY (" : " UNIQUE (";
                defs.Add("CONSTRAINT " + Quote(k.Name) + kind + string.Join(", ", k.Columns.Select(Quote)) + ")");
            }
            Run(db, "CREATE TABLE " + Quote(name) + " (" + string.Join(", ", defs) + ")");
            for (int c = 0; c < table.Columns.Count; c++)
            {
                Run(db, "INSERT INTO _tsql_columns VALUES(" + Literal(name) + ", " + Literal(table.Columns[c].Name) + ", " + c + ", "
                    + Literal(typeTexts[c]) + ", " + (table.Columns[c].Identity ? 1 : 0) + ", " + table.Seed + ")");
            }
            if (identity != null && table.Seed != 1)
            {
                Run(db, "INSERT INTO sqlite_sequence(name, seq) VALUES(" + Literal(name) + ", " + (table.Seed - 1) + ")");
            }
            foreach (KeyInfo k in keys)
            {
                Run(db, "INSERT INTO _tsql_keys VALUES(" + Literal(name) + ", " + Literal(k.Name) + ", '" + (k.Primary ? "PRIMARY KEY" : "UNIQUE") + "', " + Literal(string.Join(",", k.Columns)) + ")");
            }
            Tables[name] = table;
            Keys.AddRange(keys);
        }

        public static string Literal(string s)
        {
            return "'" + s.Replace("'", "''") + "'";
        }

        public static void Run(SqliteConnection db, string sql)
        {
            using (SqliteCommand cmd = new SqliteCommand(sql, db))
            {
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>
        /// SQLite's error in SQL Server's words: key violations name the constraint
        /// ('PK_...' / 'UQ__...') and the object; keyValues gives the duplicate key's text.
        /// </summary>
        public SqlException Word(SqliteException e, bool update, Func<TableInfo, string[], string> keyValues)
        {
            string msg = e.Message.Replace("\r", "");
            string last = msg.Substring(msg.LastIndexOf('\n') + 1);
            const string unique = "UNIQUE constraint failed: ", notNull = "NOT NULL constraint failed: ";
            string end = Environment.NewLine + "The statement has been terminated.";
            if (last.StartsWith(unique))
            {
                string[] cols = last.Substring(unique.Length).Split(',').Select(s => s.Trim()).ToArray();
                string tableName = cols[0].Substring(0, cols[0].IndexOf('.'));
                cols = cols.Select(s => s.Substring(s.IndexOf('.') + 1)).ToArray();
                TableInfo table = Table(tableName);
                tableName = table != null ? table.Name : tableName;
                KeyInfo key = Keys.FirstOrDefault(k => k.Table.Equals(tableName, StringComparison.OrdinalIgnoreCase)
                    && k.Columns.Length == cols.Length && k.Columns.All(c => cols.Contains(c, StringComparer.OrdinalIgnoreCase)));
                string values = null;
                try
                {
                    values = table == null ? null : keyValues(table, cols);
                }
                catch (Exception)
                {
                }
                string tail = " Cannot insert duplicate key in object 'dbo." + tableName + "'. The duplicate key value is (" + (values ?? "<unknown>") + ").";
                if (key == null)
                {
                    return new SqlException("Cannot insert duplicate key row in object 'dbo." + tableName + "' with unique index '" + tableName + "_" + string.Join("_", cols)
                        + "'. The duplicate key value is (" + (values ?? "<unknown>") + ")." + end, e);
                }
                return new SqlException("Violation of " + (key.Primary ? "PRIMARY KEY" : "UNIQUE KEY") + " constraint '" + key.Name + "'." + tail + end, e);
            }
            if (last.StartsWith(notNull))
            {
                string[] tc = last.Substring(notNull.Length).Trim().Split('.');
                TableInfo table = Table(tc[0]);
                return new SqlException("Cannot insert the value NULL into column '" + tc[tc.Length - 1] + "', table '" + DatabaseName + ".dbo."
                    + (table != null ? table.Name : tc[0]) + "'; column does not allow nulls. " + (update ? "UPDATE" : "INSERT") + " fails." + end, e);
            }
            // Errors other than UNIQUE and NOT NULL keep SQLite's own wording, not SQL Server's
            // messages.
            int nl = msg.IndexOf('\n');
            return new SqlException(nl >= 0 ? msg.Substring(nl + 1) : msg, e);
        }
    }
}
