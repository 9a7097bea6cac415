// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: one T-SQL statement rewritten as SQLite's (string +, convert, cast, date functions,
// IDENT_CURRENT, INSERT without a column list, UPDATE ... FROM with the target joined), and
// the SQL Server type of expressions and result columns inferred from literals, the tables'
// declared types and the variables' types.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace System.Data.SqlClient
{
    internal sealed class Translator
    {
        private static readonly HashSet<string> keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "ON", "IN", "IS", "LIKE", "BETWEEN", "THEN", "ELSE", "WHEN",
            "CASE", "AS", "BY", "SET", "VALUES", "RETURN", "IF", "WHILE", "EXISTS", "DISTINCT", "TOP", "UNION", "ALL",
            "JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "GROUP", "ORDER", "HAVING", "INTO", "UPDATE",
            "INSERT", "DELETE", "DECLARE", "BEGIN", "PRINT", "ESCAPE", "ASC", "DESC", "WITH", "EXCEPT", "INTERSECT",
            "COLLATE", "OPTION", "CREATE", "DROP", "ALTER", "TABLE", "VIEW", "INDEX", "PERCENT", "OUTPUT", "DEFAULT"
        };

        private sealed class Source
        {
            public string Table;
            public int From = -1;
            public int To;
        }

        private sealed class Item
        {
            public int From;
            public int To;
            public string Name;
            public bool Star;
            public bool Plain;
            public bool HasAlias;
        }

        private readonly List<Token> t;
        private readonly Schema schema;
        private readonly Func<string, TsqlType> varType;
        private readonly Dictionary<string, List<Source>> aliases = new Dictionary<string, List<Source>>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<Source> resolving = new HashSet<Source>();
        private int targetFrom = -1, targetTo;

        public readonly List<string> Vars = new List<string>();
        public string Sql;
        public bool IsQuery;
        public List<string> AssignTo;
        public string[] Names;
        public TsqlType[] Types;
        public bool[] Partial;
        public string InsertTable;
        public bool IsUpdate;

        private Translator(List<Token> tokens, Schema schema, Func<string, TsqlType> varType)
        {
            t = tokens.Select(x => x.Copy()).ToList();
            this.schema = schema;
            this.varType = varType;
        }

        /// <summary>A statement (SELECT, INSERT, UPDATE, DELETE, CREATE VIEW ...) as SQLite runs it.</summary>
        public static Translator Statement(List<Token> tokens, Schema schema, Func<string, TsqlType> varType)
        {
            Translator tr = new Translator(tokens, schema, varType);
            tr.Translate(true);
            return tr;
        }

        /// <summary>SELECT expr, or SELECT CASE WHEN condition THEN 1 ELSE 0 END, as SQLite runs it.</summary>
        public static Translator Expression(List<Token> expr, Schema schema, Func<string, TsqlType> varType, bool condition)
        {
            List<Token> list = new List<Token> { new Token(TokenKind.Word, "SELECT", false, 0, 0) };
            if (condition) list.Add(new Token(TokenKind.Word, "CASE WHEN", true, 0, 0));
            list.AddRange(expr);
            if (condition) list.Add(new Token(TokenKind.Word, "THEN 1 ELSE 0 END", true, 0, 0));
            Translator tr = new Translator(list, schema, varType);
            tr.Translate(false);
            tr.Types = new[] { condition ? TsqlType.Int : tr.Infer(1, tr.t.Count) };
            return tr;
        }

        /// <summary>A constant expression (a column's DEFAULT) as SQLite text.</summary>
        public static string Constant(List<Token> expr, Schema schema)
        {
            Translator tr = new Translator(expr, schema, name => null);
            tr.Translate(false);
            return tr.Sql;
        }

        /// <summary>[db.][schema.]name at p; p moves past it.</summary>
        public static string ObjectName(List<Token> t, ref int p)
        {
            // Only the last part of a dotted name is kept, so database and schema qualifiers are
            // dropped and db1.dbo.T and db2.s.T both name table T here, unlike SQL Server, where
            // those qualifiers choose the object.
            if (p >= t.Count || !t[p].IsName) throw new SqlException("Incorrect syntax near '" + (p < t.Count ? t[p].Text : "") + "'.");
            string name = t[p++].Text;
            while (p + 1 < t.Count && t[p].IsSym(".") && t[p + 1].IsName)
            {
                name = t[p + 1].Text;
                p += 2;
            }
            return name;
        }

        // ---- token helpers ----

        private int Match(int i)
        {
            bool paren = t[i].IsSym("(");
            int depth = 0;
            for (int j = i; j < t.Count; j++)
            {
                if (paren ? t[j].IsSym("(") : t[j].Is("CASE")) depth++;
                else if ((paren ? t[j].IsSym(")") : t[j].Is("END")) && --depth == 0) return j;
            }
            throw new SqlException("Incorrect syntax near '" + t[i].Text + "'.");
        }

        private int MatchBack(int i)
        {
            bool paren = t[i].IsSym(")");
            int depth = 0;
            for (int j = i; j >= 0; j--)
            {
                if (paren ? t[j].IsSym(")") : t[j].Is("END")) depth++;
                else if ((paren ? t[j].IsSym("(") : t[j].Is("CASE")) && --depth == 0) return j;
            }
            return i;
        }

        private bool EndsOperand(int i)
        {
            Token k = t[i];
            switch (k.Kind)
            {
                case TokenKind.Symbol: return k.Text == ")" || k.Text == "*" && i > 0 && t[i - 1].IsSym(".");
                case TokenKind.Word: return k.Is("END") || k.Is("NULL") || !keywords.Contains(k.Text);
                default: return true;
            }
        }

        private bool IsPlainWord(Token k)
        {
            return k.Kind == TokenKind.Quoted || (k.Kind == TokenKind.Word && !keywords.Contains(k.Text));
        }

        private int PrimaryEnd(int i, int to)
        {
            Token k = t[i];
            if (k.IsSym("(") || k.Is("CASE")) return Match(i) + 1;
            if (k.IsName)
            {
                int j = i + 1;
                if (j < to && t[j].IsSym("(") && k.Kind == TokenKind.Word) return Match(j) + 1;
                while (j + 1 < to && t[j].IsSym(".") && (t[j + 1].IsName || t[j + 1].IsSym("*"))) j += 2;
                return j;
            }
            return i + 1;
        }

        private int PrimaryStart(int i, int from)
        {
            Token k = t[i];
            if (k.IsSym(")"))
            {
                int s = MatchBack(i);
                return s - 1 >= from && t[s - 1].Kind == TokenKind.Word && !keywords.Contains(t[s - 1].Text) ? s - 1 : s;
            }
            if (k.Is("END")) return MatchBack(i);
            int b = i;
            while (b - 2 >= from && t[b - 1].IsSym(".") && t[b - 2].IsName) b -= 2;
            return b;
        }

        private bool IsUnary(int i, int from)
        {
            return (t[i].IsSym("-") || t[i].IsSym("+") || t[i].IsSym("~")) && !(i - 1 >= from && EndsOperand(i - 1));
        }

        private static bool IsMul(Token k)
        {
            return k.IsSym("*") || k.IsSym("/") || k.IsSym("%");
        }

        private int TermEnd(int i, int to)
        {
            while (true)
            {
                while (i < to && IsUnary(i, 0)) i++;
                if (i >= to) return i;
                i = PrimaryEnd(i, to);
                if (i + 1 < to && t[i].Is("COLLATE")) i += 2;
                if (i < to && IsMul(t[i])) { i++; continue; }
                return i;
            }
        }

        private int TermStart(int i, int from)
        {
            while (true)
            {
                int s = PrimaryStart(i, from);
                while (s - 1 >= from && IsUnary(s - 1, from)) s--;
                if (s - 2 >= from && IsMul(t[s - 1]) && !(t[s - 1].IsSym("*") && (t[s - 2].IsSym("(") || t[s - 2].IsSym(",")))) { i = s - 2; continue; }
                return s;
            }
        }

        private List<int[]> SplitAt(int from, int to, Func<int, bool> separator)
        {
            List<int[]> parts = new List<int[]>();
            int start = from;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsSym("(") || t[i].Is("CASE")) { i = Match(i); continue; }
                if (separator(i)) { parts.Add(new[] { start, i }); start = i + 1; }
            }
            parts.Add(new[] { start, to });
            return parts;
        }

        private List<int[]> Args(int open)
        {
            int close = Match(open);
            return close == open + 1 ? new List<int[]>() : SplitAt(open + 1, close, i => t[i].IsSym(","));
        }

        private void Hide(int from, int to)
        {
            for (int i = from; i < to; i++) t[i].Out = "";
        }

        // ---- type inference ----

        private TsqlType VarType(string name)
        {
            if (name.Equals("@@IDENTITY", StringComparison.OrdinalIgnoreCase) || name.Equals("@@SCOPE_IDENTITY", StringComparison.OrdinalIgnoreCase))
            {
                return new TsqlType(SqlKind.Decimal, 0, 0);
            }
            return varType(name) ?? TsqlType.Unknown;
        }

        private static TsqlType Literal(string number)
        {
            if (number.IndexOfAny(new[] { 'e', 'E' }) >= 0) return TsqlType.Float;
            int dot = number.IndexOf('.');
            if (dot >= 0) return new TsqlType(SqlKind.Decimal, 0, number.Length - dot - 1);
            long l;
            return long.TryParse(number, out l) && l <= int.MaxValue ? TsqlType.Int : new TsqlType(SqlKind.Decimal, 0, 0);
        }

        /// <summary>The SQL Server type of the expression between from and to.</summary>
        public TsqlType Infer(int from, int to)
        {
            if (from >= to) return TsqlType.Unknown;
            List<int> adds = new List<int>(), muls = new List<int>();
            for (int i = from; i < to; i++)
            {
                Token k = t[i];
                if (k.IsSym("(") || k.Is("CASE")) { i = Match(i); continue; }
                if (k.Is("COLLATE")) { i++; continue; }
                if ((k.IsSym("+") || k.IsSym("-")) && i > from && EndsOperand(i - 1)) adds.Add(i);
                else if (IsMul(k) && i > from && EndsOperand(i - 1)) muls.Add(i);
                else if (k.Kind == TokenKind.Symbol && "= <> != < > <= >= !< !>".Split(' ').Contains(k.Text)) return TsqlType.Bit;
                else if (k.Is("AND") || k.Is("OR") || k.Is("NOT") || k.Is("LIKE") || k.Is("IN") || k.Is("BETWEEN") || k.Is("IS") || k.Is("EXISTS")) return TsqlType.Bit;
            }
            List<int> ops = adds.Count > 0 ? adds : muls;
            if (ops.Count > 0)
            {
                List<TsqlType> parts = new List<TsqlType>();
                int start = from;
                foreach (int op in ops) { parts.Add(Infer(start, op)); start = op + 1; }
                parts.Add(Infer(start, to));
                if (adds.Count > 0 && adds.Any(i => t[i].IsSym("+")) && parts.Any(x => x.Kind == SqlKind.Text)) return TsqlType.Text;
                if (parts.Any(x => !x.Known)) return TsqlType.Unknown;
                TsqlType r = parts.Aggregate(TsqlType.Null, TsqlType.Unify);
                return r.Kind == SqlKind.Text || r.Kind == SqlKind.Binary ? TsqlType.Unknown : r;
            }
            if (IsUnary(from, from)) return Infer(from + 1, to);
            if (to - from > 2 && t[to - 2].Is("COLLATE")) return Infer(from, to - 2);
            Token f = t[from];
            if (to - from == 1)
            {
                switch (f.Kind)
                {
                    case TokenKind.Number: return Literal(f.Text);
                    case TokenKind.String: return new TsqlType(SqlKind.Text, Math.Max(f.StringValue.Length, 1));
                    case TokenKind.Variable: return VarType(f.Text);
                    case TokenKind.Quoted: return Column(null, f.Text);
                    case TokenKind.Word:
                        if (f.Is("NULL")) return TsqlType.Null;
                        if (f.Is("CURRENT_TIMESTAMP")) return TsqlType.Date;
                        return keywords.Contains(f.Text) ? TsqlType.Unknown : Column(null, f.Text);
                }
                return TsqlType.Unknown;
            }
            if (f.IsSym("(") && Match(from) == to - 1)
            {
                return t[from + 1].Is("SELECT") ? Subquery(from + 1, to - 1) : Infer(from + 1, to - 1);
            }
            if (f.Is("CASE") && Match(from) == to - 1) return CaseType(from, to - 1);
            if (f.IsName && t[from + 1].IsSym(".") && t[to - 1].IsName && PrimaryEnd(from, to) == to)
            {
                return Column(t[to - 3].Text, t[to - 1].Text);
            }
            if (f.Kind == TokenKind.Word && t[from + 1].IsSym("(") && Match(from + 1) == to - 1) return Function(from);
            return TsqlType.Unknown;
        }

        private TsqlType Subquery(int select, int end)
        {
            List<Item> items = SelectItems(select, end);
            return items.Count > 0 && !items[0].Star ? Infer(items[0].From, items[0].To) : TsqlType.Unknown;
        }

        private TsqlType CaseType(int start, int end)
        {
            TsqlType r = TsqlType.Null;
            bool unknown = false;
            int result = -1;
            for (int i = start + 1; i <= end; i++)
            {
                if (result >= 0 && (t[i].Is("WHEN") || t[i].Is("ELSE") || i == end))
                {
                    TsqlType x = Infer(result, i);
                    unknown |= !x.Known;
                    r = TsqlType.Unify(r, x);
                    result = -1;
                }
                if (i == end) break;
                if (t[i].IsSym("(") || t[i].Is("CASE")) { i = Match(i); continue; }
                if (t[i].Is("THEN") || t[i].Is("ELSE")) result = i + 1;
            }
            return unknown || r.Kind == SqlKind.Null ? TsqlType.Unknown : r;
        }

        private TsqlType TypeSpec(int from, int to)
        {
            if (from >= to || t[from].Kind != TokenKind.Word) return TsqlType.Unknown;
            string args = to - from > 1 && t[from + 1].IsSym("(") ? string.Join("", t.Skip(from + 2).Take(Match(from + 1) - from - 2).Select(x => x.Text)) : "";
            return TsqlType.Parse(t[from].Text, args, true);
        }

        private int CastAs(int open, int close)
        {
            int asAt = -1;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i].IsSym("(") || t[i].Is("CASE")) { i = Match(i); continue; }
                if (t[i].Is("AS")) asAt = i;
            }
            if (asAt < 0) throw new SqlException("Incorrect syntax near 'CAST'.");
            return asAt;
        }

        private TsqlType Function(int name)
        {
            List<int[]> a = Args(name + 1);
            Func<int, TsqlType> arg = n => n < a.Count ? Infer(a[n][0], a[n][1]) : TsqlType.Unknown;
            TsqlType x;
            switch (t[name].Text.ToLowerInvariant())
            {
                case "count": return TsqlType.Int;
                case "count_big": return TsqlType.BigInt;
                case "sum":
                case "avg":
                    x = arg(0);
                    // SUM and AVG of a bit are typed int here, where SQL Server rejects bit for
                    // these aggregates; AVG of a decimal also keeps the argument's scale here,
                    // while SQL Server widens that scale to at least 6.
                    if (x.Kind == SqlKind.Bit || x.Kind == SqlKind.Int) return TsqlType.Int;
                    return x.Numeric ? x : TsqlType.Unknown;
                case "max":
                case "min":
                case "abs":
                case "round":
                    return arg(0);
                case "isnull":
                    x = arg(0);
                    return x.Known && x.Kind != SqlKind.Null ? x : arg(1);
                case "coalesce":
                    {
                        TsqlType r = TsqlType.Null;
                        for (int i = 0; i < a.Count; i++)
                        {
                            x = arg(i);
                            if (!x.Known) return x;
                            r = TsqlType.Unify(r, x);
                        }
                        return r;
                    }
                case "convert": return a.Count > 0 ? TypeSpec(a[0][0], a[0][1]) : TsqlType.Unknown;
                case "cast":
                    {
                        int close = Match(name + 1), asAt = CastAs(name + 1, close);
                        return TypeSpec(asAt + 1, close);
                    }
                case "datediff":
                    return TsqlType.Int;
                case "getdate":
                    return TsqlType.Date;
                case "ident_current":
                case "scope_identity":
                    return new TsqlType(SqlKind.Decimal, 0, 0);
                default:
                    return TsqlType.Unknown;
            }
        }

        private TsqlType Column(string qualifier, string name)
        {
            List<TsqlType> found = new List<TsqlType>();
            List<Source> sources;
            if (qualifier != null)
            {
                if (!aliases.TryGetValue(qualifier, out sources)) sources = new List<Source> { new Source { Table = qualifier } };
                found.AddRange(sources.Select(s => SourceColumn(s, name)));
            }
            else
            {
                found.AddRange(aliases.Values.SelectMany(v => v).Distinct().Select(s => SourceColumn(s, name)));
                if (found.All(x => x == null))
                {
                    found.AddRange(schema.Tables.Values.Select(tb => tb.Find(name)).Where(c => c != null).Select(c => c.Type));
                }
            }
            // The sources that know the column and its type must agree on it.
            found.RemoveAll(x => x == null || !x.Known);
            if (found.Count == 0) return TsqlType.Unknown;
            TsqlType first = found[0];
            return found.All(x => x.Kind == first.Kind && (x.Kind != SqlKind.Decimal || x.Scale == first.Scale)) ? first : TsqlType.Unknown;
        }

        private TsqlType SourceColumn(Source s, string name)
        {
            if (s.Table != null)
            {
                TableInfo table = schema.Table(s.Table);
                ColumnInfo c = table == null ? null : table.Find(name);
                return c == null ? null : c.Type;
            }
            if (!resolving.Add(s)) return null;
            try
            {
                Item item = SelectItems(s.From, s.To).FirstOrDefault(x => name.Equals(x.Name, StringComparison.OrdinalIgnoreCase));
                return item == null ? null : Infer(item.From, item.To);
            }
            finally
            {
                resolving.Remove(s);
            }
        }

        // ---- statement structure ----

        private void BuildAliases()
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!(t[i].Is("FROM") || t[i].Is("JOIN"))) continue;
                int j = i + 1;
                while (j < t.Count)
                {
                    Source s;
                    string alias = null;
                    if (t[j].IsSym("(") && j + 1 < t.Count && t[j + 1].Is("SELECT"))
                    {
                        int close = Match(j);
                        s = new Source { From = j + 1, To = close };
                        j = close + 1;
                    }
                    else if (t[j].IsName && !(t[j].Kind == TokenKind.Word && keywords.Contains(t[j].Text)))
                    {
                        string name = ObjectName(t, ref j);
                        s = new Source { Table = name };
                        alias = name;
                    }
                    else break;
                    if (j < t.Count && t[j].Is("AS")) j++;
                    if (j < t.Count && (t[j].Kind == TokenKind.String || IsPlainWord(t[j])))
                    {
                        alias = t[j].Kind == TokenKind.String ? t[j].StringValue : t[j].Text;
                        j++;
                    }
                    if (alias != null)
                    {
                        List<Source> list;
                        if (!aliases.TryGetValue(alias, out list)) aliases[alias] = list = new List<Source>();
                        list.Add(s);
                    }
                    if (j < t.Count && t[j].IsSym(",") && t[i].Is("FROM")) { j++; continue; }
                    break;
                }
            }
        }

        private int ListEnd(int i, int end)
        {
            for (; i < end; i++)
            {
                if (t[i].IsSym("(") || t[i].Is("CASE")) { i = Match(i); continue; }
                Token k = t[i];
                if (k.IsSym(";") || k.Is("FROM") || k.Is("INTO") || k.Is("WHERE") || k.Is("GROUP") || k.Is("ORDER") || k.Is("UNION")
                    || k.Is("EXCEPT") || k.Is("INTERSECT") || k.Is("HAVING") || k.IsSym(")"))
                {
                    return i;
                }
            }
            return end;
        }

        private List<Item> SelectItems(int select, int end)
        {
            List<Item> items = new List<Item>();
            int start = select + 1 < t.Count && (t[select + 1].Is("DISTINCT") || t[select + 1].Is("ALL")) ? select + 2 : select + 1;
            foreach (int[] r in SplitAt(start, ListEnd(start, end), i => t[i].IsSym(",")))
            {
                int a = r[0], b = r[1];
                if (a >= b) continue;
                Item item = new Item { From = a, To = b };
                Token last = t[b - 1];
                if (b - a >= 2 && (last.Kind == TokenKind.String || IsPlainWord(last))
                    && (t[b - 2].Is("AS") || (EndsOperand(b - 2) && !t[b - 2].IsSym("."))))
                {
                    item.Name = last.Kind == TokenKind.String ? last.StringValue : last.Text;
                    item.To = t[b - 2].Is("AS") ? b - 2 : b - 1;
                    item.HasAlias = true;
                }
                int n = item.To - item.From;
                item.Star = t[item.To - 1].IsSym("*") && (n == 1 || t[item.To - 2].IsSym("."));
                item.Plain = !item.Star && t[item.From].IsName && PrimaryEnd(item.From, item.To) == item.To
                    && !(n > 1 && t[item.From + 1].IsSym("(")) && IsPlainWord(t[item.To - 1]);
                if (item.Name == null) item.Name = item.Plain ? t[item.To - 1].Text : "";
                items.Add(item);
            }
            return items;
        }

        // ---- rewriting ----

        private void Translate(bool statement)
        {
            BuildAliases();
            for (int i = 0; i < t.Count; i++)
            {
                Token k = t[i];
                switch (k.Kind)
                {
                    case TokenKind.Quoted:
                        k.Out = "\"" + k.Text.Replace("\"", "\"\"") + "\"";
                        break;
                    case TokenKind.String:
                        string v = k.StringValue, norm = Values.NormaliseDate(v);
                        if (norm != v) k.Out = Schema.Literal(norm);
                        break;
                    case TokenKind.Variable:
                        Bind(i);
                        break;
                    case TokenKind.Word:
                        if (k.Is("dbo") && i + 2 < t.Count && t[i + 1].IsSym(".") && t[i + 2].IsName) Hide(i, i + 2);
                        else if (k.Is("CURRENT_TIMESTAMP")) k.Out = "datetime('now','localtime')";
                        else if (k.Is("CLUSTERED") || k.Is("NONCLUSTERED")) k.Out = "";
                        break;
                }
                if (k.Kind == TokenKind.Quoted && k.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 2 < t.Count && t[i + 1].IsSym(".")) Hide(i, i + 2);
            }
            for (int i = t.Count - 2; i >= 0; i--)
            {
                if (t[i].Kind == TokenKind.Word && t[i + 1].IsSym("(")) RewriteFunction(i);
            }
            HashSet<int> done = new HashSet<int>();
            for (int i = 1; i < t.Count; i++)
            {
                if (t[i].IsSym("+") && !done.Contains(i) && EndsOperand(i - 1)) RewritePlus(i, done);
            }
            Sql = null;
            if (statement && t.Count > 0)
            {
                if (t[0].Is("SELECT") || t[0].Is("WITH")) Query();
                else if (t[0].Is("INSERT")) Insert();
                else if (t[0].Is("UPDATE")) Update();
            }
            if (Sql == null) Sql = Render(0, t.Count);
        }

        private void Bind(int i)
        {
            Bind(t[i], t[i].Text);
        }

        private void Bind(Token k, string name)
        {
            TsqlType type = VarType(name);
            if (!type.Known) type = null;
            if (type == null) throw new SqlException("Must declare the scalar variable \"" + name + "\".");
            int n = Vars.FindIndex(x => x.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (n < 0)
            {
                n = Vars.Count;
                Vars.Add(name);
            }
            k.Out = "@tsql" + n + (type.Kind == SqlKind.Text ? " COLLATE NOCASE" : "");
        }

        private void RewriteFunction(int i)
        {
            int open = i + 1, close = Match(open);
            List<int[]> a = Args(open);
            Token name = t[i];
            switch (name.Text.ToLowerInvariant())
            {
                case "getdate":
                    // SQLite's datetime() gives local time in whole seconds, so GETDATE() here has
                    // no fraction of a second, while SQL Server's datetime carries milliseconds;
                    // the CURRENT_TIMESTAMP rewrite in Translate behaves the same way.
                    name.Out = "datetime('now','localtime')";
                    Hide(open, close + 1);
                    break;
                case "isnull":
                    name.Out = "ifnull";
                    break;
                case "datediff":
                    string part = a.Count == 3 ? t[a[0][0]].Text.ToLowerInvariant() : "";
                    // Only the year, month and day dateparts and their abbreviations are accepted;
                    // SQL Server also takes quarter, dayofyear, week, hour, minute, second and
                    // smaller parts, all of which throw here.
                    if (!new[] { "year", "yy", "yyyy", "month", "mm", "m", "day", "dd", "d" }.Contains(part))
                    {
                        throw new SqlException("datediff: '" + part + "' is not a datepart this stand-in knows.");
                    }
                    name.Out = "tsql_datediff";
                    t[a[0][0]].Out = "'" + part + "'";
                    break;
                case "ident_current":
                    {
                        // Only a string literal is looked up as the table; a variable or any other
                        // expression gives NULL here, while SQL Server evaluates the expression
                        // and looks up the table it names.
                        TableInfo table = a.Count == 1 && t[a[0][0]].Kind == TokenKind.String ? schema.Table(t[a[0][0]].StringValue) : null;
                        name.Out = table == null || table.Identity == null ? "NULL"
                            : "(SELECT coalesce((SELECT seq FROM sqlite_sequence WHERE name = " + Schema.Literal(table.Name) + "), " + table.Seed + "))";
                        Hide(open, close + 1);
                        break;
                    }
                case "scope_identity":
                    Bind(name, "@@SCOPE_IDENTITY");
                    Hide(open, close + 1);
                    break;
                case "convert":
                    if (a.Count < 2) break;
                    Convert(i, TypeSpec(a[0][0], a[0][1]), a[1][0], a[1][1], close, a.Count > 2 ? a[2] : null, () =>
                    {
                        Hide(a[0][0], a[0][1] + 1);
                    });
                    break;
                case "cast":
                    {
                        int asAt = CastAs(open, close);
                        Convert(i, TypeSpec(asAt + 1, close), open + 1, asAt, close, null, () => Hide(asAt, close));
                        break;
                    }
            }
        }

        /// <summary>CONVERT(type, x [, style]) and CAST(x AS type) as SQLite expressions.</summary>
        private void Convert(int name, TsqlType to, int from, int end, int close, int[] style, Action hideType)
        {
            Token n = t[name];
            // A style on a conversion to a binary type is dropped here, while SQL Server uses
            // styles 1 and 2 to read hex text into varbinary.
            if (style != null && to.Kind != SqlKind.Text && to.Kind != SqlKind.Date) Hide(style[0] - 1, style[1]);
            switch (to.Kind)
            {
                case SqlKind.Text:
                    {
                        TsqlType x = Infer(from, end);
                        hideType();
                        if (style == null && x.Kind == SqlKind.Decimal && x.Scale >= 0)
                        {
                            n.Out = "printf";
                            t[from].Pre = "'%." + x.Scale + "f', " + t[from].Pre;
                        }
                        else
                        {
                            n.Out = "tsql_fmt";
                            if (style == null) t[close].Pre = (x.Kind == SqlKind.Date ? ", 0" : ", NULL") + t[close].Pre;
                            else t[style[0] - 1].Out = ",";
                        }
                        if (to.Size > 0)
                        {
                            n.Pre = "substr(" + n.Pre;
                            // Text that is too short is cut with substr, so CONVERT(varchar(2),
                            // 123) gives '12' here; SQL Server gives '*' for an int that does not
                            // fit and raises an error for a decimal.
                            t[close].Post += ", 1, " + to.Size + ")";
                        }
                        break;
                    }
                case SqlKind.Date:
                    hideType();
                    n.Out = "tsql_date";
                    // A style on a conversion to a date type is dropped, so CONVERT(datetime,
                    // '01/02/2003', 103) ignores the day-first style that SQL Server would use to
                    // parse the string.
                    if (style != null) Hide(style[0] - 1, style[1]);
                    break;
                case SqlKind.Decimal:
                    hideType();
                    // Decimals pass through SQLite's 8-byte REAL and round(), so digits beyond
                    // about 15 significant ones are lost, where SQL Server's decimal is exact up
                    // to 38 digits. Non-numeric text also becomes 0 under SQLite's CAST instead of
                    // raising a conversion error.
                    n.Out = "round(CAST";
                    t[close].Pre = " AS REAL)" + (to.Scale >= 0 ? ", " + to.Scale : "") + t[close].Pre;
                    break;
                default:
                    hideType();
                    n.Out = "CAST";
                    // SQLite's CAST turns text that is not a number into 0 (or into its numeric
                    // prefix) and stores any 64-bit integer. So CAST('abc' AS int) gives 0, and
                    // CAST(3000000000 AS int) passes unchecked here, where SQL Server raises a
                    // conversion or overflow error.
                    t[close].Pre = (to.Kind == SqlKind.Binary ? " AS BLOB" : to.Kind == SqlKind.Float ? " AS REAL" : " AS INTEGER") + t[close].Pre;
                    break;
            }
        }

        /// <summary>
        /// The chain of + and - around the + at i: || when a term is text, + when all are
        /// numbers, tsql_add(a, b) when a term's type is known only at run time.
        /// </summary>
        private void RewritePlus(int plus, HashSet<int> done)
        {
            int s = TermStart(plus - 1, 0);
            while (s - 2 >= 0 && (t[s - 1].IsSym("+") || t[s - 1].IsSym("-")) && EndsOperand(s - 2)) s = TermStart(s - 2, 0);
            List<int[]> terms = new List<int[]>();
            List<int> ops = new List<int>();
            int e = TermEnd(s, t.Count);
            terms.Add(new[] { s, e });
            while (e < t.Count - 1 && (t[e].IsSym("+") || t[e].IsSym("-")))
            {
                ops.Add(e);
                int next = TermEnd(e + 1, t.Count);
                terms.Add(new[] { e + 1, next });
                e = next;
            }
            foreach (int op in ops) done.Add(op);
            List<TsqlType> types = terms.Select(r => Infer(r[0], r[1])).ToList();
            // Any text term turns every + of the chain into ||, so '1' + 1 gives '11' here; SQL
            // Server converts by type precedence instead, giving 2, and raises a conversion error
            // for 'a' + 1.
            if (types.Any(x => x.Kind == SqlKind.Text))
            {
                foreach (int op in ops) if (t[op].IsSym("+")) t[op].Out = "||";
            }
            else if (types.Any(x => !x.Known || x.Kind == SqlKind.Binary))
            {
                for (int k = 0; k < ops.Count; k++)
                {
                    if (!t[ops[k]].IsSym("+")) continue;
                    t[s].Pre = "tsql_add(" + t[s].Pre;
                    t[ops[k]].Out = ",";
                    t[terms[k + 1][1] - 1].Post += ")";
                }
            }
        }

        private void Query()
        {
            int end = t.Count;
            List<int> branches = new List<int>();
            for (int i = 0; i < end; i++)
            {
                if (t[i].IsSym("(") || t[i].Is("CASE")) { i = Match(i); continue; }
                if (t[i].Is("SELECT") && (branches.Count == 0 || t[i - 1].Is("UNION") || t[i - 1].Is("ALL") || t[i - 1].Is("EXCEPT") || t[i - 1].Is("INTERSECT")))
                {
                    branches.Add(i);
                }
            }
            if (branches.Count == 0) return;
            List<Item> first = SelectItems(branches[0], end);
            if (first.Count > 0 && t[first[0].From].Kind == TokenKind.Variable && first[0].From + 1 < first[0].To && t[first[0].From + 1].IsSym("="))
            {
                AssignTo = new List<string>();
                foreach (Item item in first)
                {
                    if (t[item.From].Kind != TokenKind.Variable || !t[item.From + 1].IsSym("=")) throw new SqlException("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
                    AssignTo.Add(t[item.From].Text);
                    Hide(item.From, item.From + 2);
                }
                return;
            }
            IsQuery = true;
            bool compound = branches.Count > 1;
            Names = first.Select(x => x.Star ? null : x.Name).ToArray();
            Types = new TsqlType[first.Count];
            Partial = new bool[first.Count];
            for (int b = 0; b < branches.Count; b++)
            {
                List<Item> items = b == 0 ? first : SelectItems(branches[b], end);
                for (int c = 0; c < items.Count; c++)
                {
                    Item item = items[c];
                    if (item.Star || c >= Types.Length) continue;
                    TsqlType type = Infer(item.From, item.To);
                    Partial[c] |= !type.Known;
                    Types[c] = TsqlType.Unify(Types[c], type);
                    if (b > 0 || (item.Plain && !compound)) continue;
                    if (type.Kind == SqlKind.Text)
                    {
                        t[item.From].Pre = "(" + t[item.From].Pre;
                        t[item.To - 1].Post += ") COLLATE NOCASE";
                    }
                    else if (item.Plain)
                    {
                        t[item.From].Pre = "+(" + t[item.From].Pre;
                        t[item.To - 1].Post += ")";
                    }
                    if (item.Plain && !item.HasAlias) t[item.To - 1].Post += " AS \"" + item.Name.Replace("\"", "\"\"") + "\"";
                }
            }
            for (int c = 0; c < Types.Length; c++)
            {
                if (Types[c] == null) Types[c] = TsqlType.Unknown;
            }
        }

        private void Insert()
        {
            int p = 1;
            if (p < t.Count && t[p].Is("INTO")) p++;
            targetFrom = p;
            InsertTable = ObjectName(t, ref p);
            targetTo = p;
            TableInfo table = schema.Table(InsertTable);
            if (table == null || p >= t.Count || t[p].IsSym("(") || !(t[p].Is("VALUES") || t[p].Is("SELECT"))) return;
            if (table.Identity == null) return;
            t[p].Pre = "(" + string.Join(", ", table.Columns.Where(c => !c.Identity).Select(c => "\"" + c.Name + "\"")) + ") " + t[p].Pre;
        }

        /// <summary>The INSERT sent into another table (the search for a duplicate key's value).</summary>
        public string RenderInsertInto(string table)
        {
            if (targetFrom < 0) return null;
            string[] saved = t.Skip(targetFrom).Take(targetTo - targetFrom).Select(x => x.Out).ToArray();
            Hide(targetFrom, targetTo);
            t[targetFrom].Out = table;
            string sql = Render(0, t.Count);
            for (int i = 0; i < saved.Length; i++) t[targetFrom + i].Out = saved[i];
            return sql;
        }

        private void Update()
        {
            IsUpdate = true;
            int p = 1;
            string target = ObjectName(t, ref p);
            if (p >= t.Count || !t[p].Is("SET")) return;
            int set = p, from = -1, where = -1;
            for (int i = set + 1; i < t.Count; i++)
            {
                if (t[i].IsSym("(") || t[i].Is("CASE")) { i = Match(i); continue; }
                if (t[i].Is("FROM") && from < 0) from = i;
                else if (t[i].Is("WHERE")) { where = i; break; }
            }
            List<int[]> sets = SplitAt(set + 1, from >= 0 ? from : where >= 0 ? where : t.Count, i => t[i].IsSym(","));
            List<string> cols = new List<string>();
            foreach (int[] s in sets)
            {
                int eq = s[0];
                while (eq < s[1] && !t[eq].IsSym("=")) eq++;
                if (eq - s[0] > 1) Hide(s[0], eq - 1);
                cols.Add(Render(eq - 1, eq));
            }
            if (from < 0) return;
            List<Source> sources;
            string table = null;
            if (aliases.TryGetValue(target, out sources))
            {
                Source s = sources.FirstOrDefault(x => x.Table != null);
                table = s != null ? s.Table : null;
            }
            bool joined = false;
            for (int i = from + 1; i < (where >= 0 ? where : t.Count); i++)
            {
                if (t[i].IsName && t[i].Text.Equals(target, StringComparison.OrdinalIgnoreCase) && !(i > 0 && t[i - 1].IsSym("."))
                    && !(i + 1 < t.Count && t[i + 1].IsSym("."))) joined = true;
            }
            if (!joined || table == null) return;
            string fromText = Render(from + 1, where >= 0 ? where : t.Count);
            string whereText = where >= 0 ? Render(where + 1, t.Count) : null;
            string exprs = string.Join(", ", sets.Select(s =>
            {
                int eq = s[0];
                while (!t[eq].IsSym("=")) eq++;
                return Render(eq + 1, s[1]);
            }));
            string alias = "\"" + target + "\"";
            Sql = "UPDATE \"" + table + "\" AS tsql_target SET (" + string.Join(", ", cols) + ") = (SELECT " + exprs + " FROM " + fromText
                + " WHERE " + alias + ".rowid = tsql_target.rowid" + (whereText != null ? " AND (" + whereText + ")" : "") + " LIMIT 1)"
                + " WHERE rowid IN (SELECT " + alias + ".rowid FROM " + fromText + (whereText != null ? " WHERE " + whereText : "") + ")";
        }

        private static bool WordChar(char c)
        {
            return char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '$' || c == '#';
        }

        public string Render(int from, int to)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = from; i < to; i++)
            {
                Token k = t[i];
                string s = k.Pre + (k.Out ?? k.Text) + k.Post;
                if (s.Length == 0) continue;
                if (sb.Length > 0 && (k.Space || (WordChar(sb[sb.Length - 1]) && WordChar(s[0])) || (sb[sb.Length - 1] == '\'' && s[0] == '\''))) sb.Append(' ');
                sb.Append(s);
            }
            return sb.ToString();
        }
    }
}
