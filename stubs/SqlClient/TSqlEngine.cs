// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the batch interpreter (variables, IF/WHILE/BEGIN...END, SET, SELECT @v =, RAISERROR,
// RETURN, stored procedures kept in the database), and result sets typed as SQL Server types them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Mono.Data.Sqlite;

namespace System.Data.SqlClient
{
    internal sealed class ResultSet
    {
        public string[] Names;
        public TsqlType[] Types;
        public List<object[]> Rows = new List<object[]>();
    }

    internal sealed class Variable
    {
        public string Name;
        public TsqlType Type;
        public object Value;
    }

    internal sealed class Engine
    {
        private sealed class Procedure
        {
            public List<VarDecl> Params;
            public List<Stmt> Body;
        }

        private sealed class Frame
        {
            public readonly Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
            public ResultSet Result;
            public int Affected = -1;
            public object ScopeIdentity = DBNull.Value;
        }

        private enum Flow
        {
            Next,
            Return
        }

        private readonly SqliteConnection db;
        public readonly Schema Schema = new Schema();
        private readonly Dictionary<string, List<Stmt>> batches = new Dictionary<string, List<Stmt>>();
        private readonly Dictionary<string, Procedure> procs = new Dictionary<string, Procedure>(StringComparer.OrdinalIgnoreCase);
        private object sessionIdentity = DBNull.Value;

        public Engine(SqliteConnection db)
        {
            this.db = db;
        }

        public void Run(string sql)
        {
            Schema.Run(db, sql);
        }

        /// <summary>Runs a text command; returns its result set (the first SELECT's), or null.</summary>
        public ResultSet RunText(string text, IEnumerable<Variable> parameters, out int affected)
        {
            List<Stmt> stmts;
            if (!batches.TryGetValue(text, out stmts))
            {
                stmts = Parser.Parse(text);
                if (batches.Count > 500) batches.Clear();
                batches[text] = stmts;
            }
            Frame f = new Frame();
            foreach (Variable v in parameters) f.Vars[v.Name] = v;
            ExecList(stmts, f);
            affected = f.Affected;
            return f.Result;
        }

        /// <summary>Runs a stored procedure with the command's parameters as its arguments.</summary>
        public ResultSet RunProcedure(string name, IList<Variable> args, out int affected)
        {
            List<Token> nt = Lexer.Tokenize(name);
            int p = 0;
            Procedure proc = Load(Translator.ObjectName(nt, ref p));
            Frame f = new Frame();
            foreach (VarDecl d in proc.Params)
            {
                Variable a = args.FirstOrDefault(x => x.Name.Equals(d.Name, StringComparison.OrdinalIgnoreCase));
                // Arguments that match no declared parameter are ignored, and a parameter with no
                // default that is given no value becomes NULL, where SQL Server raises an error in
                // both cases.
                object value = a != null && a.Value != null ? a.Value : d.Init != null ? Eval(d.Init, f) : DBNull.Value;
                f.Vars[d.Name] = new Variable { Name = d.Name, Type = d.Type, Value = Values.ConvertTo(value, d.Type) };
            }
            ExecList(proc.Body, f);
            affected = f.Affected;
            return f.Result;
        }

        /// <summary>Runs a T-SQL script: its GO batches one after another.</summary>
        public void RunScript(string script)
        {
            foreach (string batch in Lexer.SplitBatches(script))
            {
                ExecList(Parser.Parse(batch), new Frame());
            }
        }

        private Procedure Load(string name)
        {
            Procedure proc;
            if (procs.TryGetValue(name, out proc)) return proc;
            using (SqliteCommand cmd = new SqliteCommand("SELECT params, body FROM _tsql_procs WHERE name = @n", db))
            {
                cmd.Parameters.Add(new SqliteParameter("@n", name));
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) throw new SqlException("Could not find stored procedure '" + name + "'.");
                    proc = new Procedure { Params = Parser.ParseParameters(r.GetString(0)), Body = Parser.Parse(r.GetString(1)) };
                }
            }
            procs[name] = proc;
            return proc;
        }

        private Flow ExecList(List<Stmt> list, Frame f)
        {
            foreach (Stmt s in list)
            {
                Flow flow = Exec(s, f);
                if (flow != Flow.Next) return flow;
            }
            return Flow.Next;
        }

        private Flow Exec(Stmt s, Frame f)
        {
            switch (s.Kind)
            {
                case StmtKind.Block:
                    return ExecList(s.Body, f);
                case StmtKind.If:
                    if (Condition(s.Tokens, f)) return Exec(s.Body[0], f);
                    return s.Body.Count > 1 ? Exec(s.Body[1], f) : Flow.Next;
                case StmtKind.While:
                    while (Condition(s.Tokens, f))
                    {
                        if (Exec(s.Body[0], f) == Flow.Return) return Flow.Return;
                    }
                    return Flow.Next;
                case StmtKind.Declare:
                    foreach (VarDecl d in s.Vars)
                    {
                        object value = d.Init != null ? Values.ConvertTo(Eval(d.Init, f), d.Type) : DBNull.Value;
                        f.Vars[d.Name] = new Variable { Name = d.Name, Type = d.Type, Value = value };
                    }
                    return Flow.Next;
                case StmtKind.Set:
                    {
                        Variable v = Var(f, s.Name);
                        v.Value = Values.ConvertTo(Eval(s.Tokens, f), v.Type);
                        return Flow.Next;
                    }
                case StmtKind.Sql:
                    Statement(s.Tokens, f);
                    return Flow.Next;
                case StmtKind.Return:
                    return Flow.Return;
                case StmtKind.Raise:
                    Raise(s.Tokens, f);
                    return Flow.Next;
                case StmtKind.Reseed:
                    {
                        TableInfo table = Schema.Table(s.Name);
                        if (table == null) throw new SqlException("Cannot find a table or object with the name \"" + s.Name + "\".");
                        long seed = s.Tokens.Count > 0 ? Convert.ToInt64(Values.ConvertTo(Eval(s.Tokens, f), TsqlType.BigInt)) : table.Seed - 1;
                        Run("DELETE FROM sqlite_sequence WHERE name = " + Schema.Literal(table.Name));
                        Run("INSERT INTO sqlite_sequence(name, seq) VALUES(" + Schema.Literal(table.Name) + ", " + seed + ")");
                        return Flow.Next;
                    }
                case StmtKind.CreateTable:
                    Guard(null, () => Schema.CreateTable(db, s.Tokens, toks => Translator.Constant(toks, Schema)));
                    return Flow.Next;
                case StmtKind.CreateProc:
                    CreateProcedure(s);
                    return Flow.Next;
                default:
                    return Flow.Next;
            }
        }

        private static Variable Var(Frame f, string name)
        {
            Variable v;
            if (!f.Vars.TryGetValue(name, out v)) throw new SqlException("Must declare the scalar variable \"" + name + "\".");
            return v;
        }

        private Func<string, TsqlType> Types(Frame f)
        {
            return name =>
            {
                Variable v;
                return f.Vars.TryGetValue(name, out v) ? v.Type : null;
            };
        }

        private object Value(Frame f, string name)
        {
            if (name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase)) return sessionIdentity;
            if (name.Equals("@@SCOPE_IDENTITY", StringComparison.OrdinalIgnoreCase)) return f.ScopeIdentity;
            return Var(f, name).Value;
        }

        private SqliteCommand Command(string sql, Translator tr, Frame f)
        {
            SqliteCommand cmd = new SqliteCommand(sql, db);
            for (int i = 0; i < tr.Vars.Count; i++)
            {
                cmd.Parameters.Add(new SqliteParameter("@tsql" + i, Values.ToSqlite(Value(f, tr.Vars[i]))));
            }
            return cmd;
        }

        // Runs action, giving SQLite's errors SQL Server's words.
        private T Guard<T>(Func<TableInfo, string[], string> keyValues, Func<T> action, bool update = false)
        {
            try
            {
                return action();
            }
            catch (SqliteException e)
            {
                throw Schema.Word(e, update, keyValues ?? ((tb, c) => null));
            }
        }

        private void Guard(Func<TableInfo, string[], string> keyValues, Action action)
        {
            Guard(keyValues, () => { action(); return 0; });
        }

        private object Eval(List<Token> expr, Frame f)
        {
            Translator tr = Translator.Expression(expr, Schema, Types(f), false);
            return Guard(null, () =>
            {
                using (SqliteCommand cmd = Command(tr.Sql, tr, f))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return DBNull.Value;
                    object raw = Raw(r, 0, r.GetDataTypeName(0) ?? "");
                    object typed;
                    return tr.Types[0].Known && Values.TryResult(raw, tr.Types[0], out typed) ? typed : raw;
                }
            });
        }

        private bool Condition(List<Token> cond, Frame f)
        {
            Translator tr = Translator.Expression(cond, Schema, Types(f), true);
            return Guard(null, () =>
            {
                using (SqliteCommand cmd = Command(tr.Sql, tr, f))
                {
                    return Convert.ToInt64(cmd.ExecuteScalar()) == 1;
                }
            });
        }

        private void Statement(List<Token> tokens, Frame f)
        {
            Translator tr = Translator.Statement(tokens, Schema, Types(f));
            if (tr.AssignTo != null)
            {
                Guard(null, () =>
                {
                    using (SqliteCommand cmd = Command(tr.Sql, tr, f))
                    using (SqliteDataReader r = cmd.ExecuteReader())
                    {
                        object[] last = null;
                        while (r.Read())
                        {
                            last = new object[r.FieldCount];
                            for (int i = 0; i < last.Length; i++) last[i] = Raw(r, i, r.GetDataTypeName(i));
                        }
                        for (int i = 0; last != null && i < tr.AssignTo.Count; i++)
                        {
                            Variable v = Var(f, tr.AssignTo[i]);
                            v.Value = Values.ConvertTo(last[i], v.Type);
                        }
                    }
                });
                return;
            }
            if (tr.IsQuery)
            {
                ResultSet rs = Guard(null, () => Read(tr, f));
                // Only the first query's rows are kept. Later SELECTs still run, but their rows
                // are dropped, where SQL Server returns each one as its own result set.
                if (f.Result == null) f.Result = rs;
                return;
            }
            int n = Guard((table, cols) => DuplicateKey(tr, f, table, cols), () =>
            {
                using (SqliteCommand cmd = Command(tr.Sql, tr, f))
                {
                    return cmd.ExecuteNonQuery();
                }
            }, tr.IsUpdate);
            if (n >= 0 && (tr.InsertTable != null || tr.IsUpdate || tokens[0].Is("DELETE"))) f.Affected = Math.Max(f.Affected, 0) + n;
            TableInfo target = Schema.Table(tr.InsertTable);
            if (target != null && target.Identity != null && n > 0)
            {
                using (SqliteCommand cmd = new SqliteCommand("SELECT last_insert_rowid()", db))
                {
                    sessionIdentity = f.ScopeIdentity = Convert.ToDecimal(cmd.ExecuteScalar());
                }
            }
            if (tokens.Count > 2 && tokens[0].Is("DROP") && tokens[1].Is("TABLE"))
            {
                int p = 2;
                Schema.Forget(db, Translator.ObjectName(tokens, ref p));
            }
        }

        // The duplicate key's value, found by running the failed INSERT into an empty copy of the table.
        private string DuplicateKey(Translator tr, Frame f, TableInfo table, string[] cols)
        {
            string sql = tr.RenderInsertInto("temp.tsql_dup");
            if (sql == null) return null;
            try
            {
                Run("DROP TABLE IF EXISTS temp.tsql_dup");
                Run("CREATE TEMP TABLE tsql_dup AS SELECT * FROM main.\"" + table.Name + "\" WHERE 0");
                using (SqliteCommand cmd = Command(sql, tr, f))
                {
                    cmd.ExecuteNonQuery();
                }
                string same = string.Join(" AND ", cols.Select(c => "x.\"" + c + "\" = d.\"" + c + "\""));
                string find = "SELECT " + string.Join(", ", cols.Select(c => "d.\"" + c + "\"")) + " FROM temp.tsql_dup d WHERE EXISTS (SELECT 1 FROM main.\""
                    + table.Name + "\" x WHERE " + same + ") OR (SELECT count(*) FROM temp.tsql_dup x WHERE " + same + ") > 1 LIMIT 1";
                using (SqliteCommand cmd = new SqliteCommand(find, db))
                using (SqliteDataReader r = cmd.ExecuteReader())
                {
                    if (!r.Read()) return null;
                    return string.Join(", ", Enumerable.Range(0, cols.Length).Select(i => r.IsDBNull(i) ? "<NULL>" : Values.ToText(r.GetValue(i))));
                }
            }
            finally
            {
                Run("DROP TABLE IF EXISTS temp.tsql_dup");
            }
        }

        // RAISERROR('text', severity, state): severity 11 and over is an error.
        private void Raise(List<Token> tokens, Frame f)
        {
            List<Token> args = tokens.Where(x => !x.IsSym("(") && !x.IsSym(")")).Skip(1).ToList();
            if (args.Count < 5 || !args[1].IsSym(",") || !args[3].IsSym(",")) throw new SqlException("Incorrect syntax near 'RAISERROR'.");
            object msg = Eval(args.GetRange(0, 1), f);
            long severity = (long)Values.ConvertTo(Eval(args.GetRange(2, 1), f), TsqlType.BigInt);
            // Substitution arguments after the state are not applied to the text. A numeric
            // message gives "Error N." instead of text looked up in sys.messages. A severity of 10
            // or lower is dropped silently, where SQL Server sends it as an informational message.
            if (severity >= 11) throw new SqlException(msg is string ? (string)msg : "Error " + Values.ToText(msg) + ".");
        }

        private void CreateProcedure(Stmt s)
        {
            List<Token> t = s.Tokens;
            int p = 2;
            string name = Translator.ObjectName(t, ref p);
            int depth = 0, asAt = -1;
            for (int i = p; i < t.Count && asAt < 0; i++)
            {
                if (t[i].IsSym("(")) depth++;
                else if (t[i].IsSym(")")) depth--;
                else if (depth == 0 && t[i].Is("AS")) asAt = i;
            }
            if (asAt < 0) throw new SqlException("Incorrect syntax near '" + name + "'.");
            string parameters = asAt > p ? s.Source.Substring(t[p].Start, t[asAt - 1].End - t[p].Start) : "";
            string body = s.Source.Substring(t[asAt].End);
            Parser.ParseParameters(parameters);
            Parser.Parse(body);
            using (SqliteCommand cmd = new SqliteCommand("INSERT INTO _tsql_procs(name, params, body) VALUES(@n, @p, @b)", db))
            {
                cmd.Parameters.Add(new SqliteParameter("@n", name));
                cmd.Parameters.Add(new SqliteParameter("@p", parameters));
                cmd.Parameters.Add(new SqliteParameter("@b", body));
                try
                {
                    cmd.ExecuteNonQuery();
                }
                catch (SqliteException)
                {
                    throw new SqlException("There is already an object named '" + name + "' in the database.");
                }
            }
            procs.Remove(name);
        }

        // ---- results ----

        /// <summary>A value as SQLite holds it, not as Mono.Data.Sqlite would guess its type.</summary>
        private static object Raw(SqliteDataReader r, int i, string decl)
        {
            if (r.IsDBNull(i)) return DBNull.Value;
            string d = decl.ToUpperInvariant();
            try
            {
                if (d.StartsWith("DATE")) return r.GetString(i);
                if (d.Contains("FLOA") || d.Contains("REAL") || d.Contains("DOUB")) return r.GetDouble(i);
                return r.GetValue(i);
            }
            catch (Exception)
            {
                try
                {
                    return r.GetString(i);
                }
                catch (InvalidCastException)
                {
                    return r.GetDouble(i);
                }
            }
        }

        private static TsqlType Observed(object v, TsqlType hint)
        {
            if (v is long) return (long)v < int.MinValue || (long)v > int.MaxValue ? TsqlType.BigInt : TsqlType.Int;
            if (v is int || v is short || v is byte) return TsqlType.Int;
            if (v is double || v is float) return TsqlType.Float;
            if (v is decimal) return new TsqlType(SqlKind.Decimal, 0, -1);
            if (v is bool) return TsqlType.Bit;
            if (v is byte[]) return TsqlType.Binary;
            if (v is DateTime) return TsqlType.Date;
            DateTime d;
            if (hint.Kind == SqlKind.Date && v is string && Values.TryIsoDate((string)v, out d)) return TsqlType.Date;
            return TsqlType.Text;
        }

        private ResultSet Read(Translator tr, Frame f)
        {
            ResultSet rs = new ResultSet();
            string[] decls;
            using (SqliteCommand cmd = Command(tr.Sql, tr, f))
            using (SqliteDataReader r = cmd.ExecuteReader())
            {
                int n = r.FieldCount;
                decls = new string[n];
                rs.Names = new string[n];
                for (int i = 0; i < n; i++)
                {
                    decls[i] = r.GetDataTypeName(i) ?? "";
                    rs.Names[i] = r.GetName(i);
                }
                while (r.Read())
                {
                    object[] row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = Raw(r, i, decls[i]);
                    rs.Rows.Add(row);
                }
            }
            int cols = rs.Names.Length;
            TsqlType[] stat = new TsqlType[cols];
            bool[] partial = new bool[cols];
            // The translator's names and types laid over SQLite's columns, those of a '*' left as SQLite has them.
            string[] names = tr.Names ?? new string[0];
            int first = Array.IndexOf(names, null), head = first < 0 ? names.Length : first;
            int tail = first < 0 ? 0 : names.Length - 1 - Array.LastIndexOf(names, null);
            bool fits = first < 0 ? names.Length == cols : head + tail <= cols;
            for (int c = 0; c < cols; c++)
            {
                int k = !fits ? -1 : c < head ? c : cols - c <= tail ? names.Length - (cols - c) : -1;
                stat[c] = k >= 0 ? tr.Types[k] : TsqlType.Unknown;
                if (k < 0) continue;
                rs.Names[c] = names[k];
                partial[c] = tr.Partial[k];
            }
            rs.Types = new TsqlType[cols];
            // Where the translator gives no type for a column, or only a partial one, the type
            // comes from the rows. The type seen in each non-null value is unified in, and no rows
            // or only nulls give Text. A value that fails conversion widens Int to BigInt, or else
            // Text, and the column's conversion restarts. SQL Server types a column from the query
            // alone, so here the same query can give different types for different data.
            for (int c = 0; c < cols; c++)
            {
                TsqlType st = stat[c].Known ? stat[c] : TsqlType.FromDeclared(decls[c]);
                TsqlType chosen = st;
                if (!st.Known || partial[c])
                {
                    foreach (object[] row in rs.Rows)
                    {
                        if (!(row[c] is DBNull)) chosen = TsqlType.Unify(chosen, Observed(row[c], st));
                    }
                }
                if (!chosen.Known || chosen.Kind == SqlKind.Null) chosen = TsqlType.Text;
                object[] converted = new object[rs.Rows.Count];
                for (int i = 0; i < rs.Rows.Count; i++)
                {
                    if (!Values.TryResult(rs.Rows[i][c], chosen, out converted[i]))
                    {
                        if (chosen.Kind == SqlKind.Int && !(rs.Rows[i][c] is string)) chosen = TsqlType.BigInt;
                        else chosen = TsqlType.Text;
                        i = -1;
                    }
                }
                for (int i = 0; i < rs.Rows.Count; i++) rs.Rows[i][c] = converted[i];
                rs.Types[c] = chosen;
            }
            return rs;
        }
    }
}
