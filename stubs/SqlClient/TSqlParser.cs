// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: a T-SQL batch parsed into statements (control flow, declarations, SQL statements),
// finding where each statement ends when no ';' says so.
using System;
using System.Collections.Generic;
using System.Linq;

namespace System.Data.SqlClient
{
    internal enum StmtKind
    {
        Block,
        If,
        While,
        Declare,
        Set,
        Sql,
        Return,
        Raise,
        Reseed,
        CreateTable,
        CreateProc,
        Nothing
    }

    internal sealed class VarDecl
    {
        public string Name;
        public TsqlType Type;
        public List<Token> Init;
    }

    internal sealed class Stmt
    {
        public StmtKind Kind;
        public List<Token> Tokens;   // the SQL statement, IF/WHILE condition, SET expression, RAISERROR arguments
        public List<Stmt> Body;      // Block; If: then [, else]; While: body
        public string Name;          // SET variable, DBCC table, procedure
        public List<VarDecl> Vars;   // DECLARE
        public string Source;        // CREATE PROCEDURE: the batch text
    }

    internal sealed class Parser
    {
        private static readonly HashSet<string> starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT", "INSERT", "UPDATE", "DELETE", "DECLARE", "SET", "IF", "ELSE", "BEGIN", "END", "WHILE", "RETURN",
            "PRINT", "RAISERROR", "DBCC", "EXEC", "EXECUTE", "CREATE", "ALTER", "DROP", "COMMIT", "ROLLBACK", "USE"
        };

        private readonly List<Token> t;
        private readonly string source;
        private int p;

        private Parser(List<Token> tokens, string source)
        {
            t = tokens;
            this.source = source;
        }

        public static List<Stmt> Parse(string batch)
        {
            Parser parser = new Parser(Lexer.Tokenize(batch), batch);
            List<Stmt> list = new List<Stmt>();
            while (true)
            {
                parser.SkipSemicolons();
                if (parser.p >= parser.t.Count) break;
                list.Add(parser.Next());
            }
            return list;
        }

        /// <summary>The tokens of a text (a procedure's parameter list) as a list.</summary>
        public static List<VarDecl> ParseParameters(string text)
        {
            List<Token> t = Lexer.Tokenize(text);
            if (t.Count > 0 && t[0].IsSym("(") && t[t.Count - 1].IsSym(")")) t = t.GetRange(1, t.Count - 2);
            return new Parser(t, text).Declarations(0, t.Count, true);
        }

        private static SqlException Syntax(Token near)
        {
            return new SqlException(near == null ? "Incorrect syntax near the end of the batch." : "Incorrect syntax near '" + near.Text + "'.");
        }

        private void SkipSemicolons()
        {
            while (p < t.Count && t[p].IsSym(";")) p++;
        }

        private Token At(int i)
        {
            return i < t.Count ? t[i] : null;
        }

        /// <summary>
        /// Where the statement that starts at start ends: at ';', at a block's END or ELSE, or at the
        /// next statement's first word outside parentheses and CASE (SELECT after UNION or inside an
        /// INSERT, and SET inside an UPDATE, go on with the statement).
        /// </summary>
        private int StatementEnd(int start, bool condition)
        {
            Token first = t[start];
            bool insert = !condition && first.Is("INSERT"), update = !condition && first.Is("UPDATE"), with = !condition && first.Is("WITH");
            bool bodySeen = false, setSeen = false;
            int depth = 0, cases = 0;
            for (int i = condition ? start : start + 1; i < t.Count; i++)
            {
                Token k = t[i];
                if (k.IsSym("(")) depth++;
                else if (k.IsSym(")")) { if (--depth < 0) return i; }
                else if (k.Is("CASE")) cases++;
                else if (k.Is("END") && cases > 0) cases--;
                else if (depth == 0 && k.IsSym(";")) return i;
                else if (depth == 0 && k.Kind == TokenKind.Word && starters.Contains(k.Text))
                {
                    Token prev = i > 0 ? t[i - 1] : null;
                    if (k.Is("SELECT"))
                    {
                        if (prev != null && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT"))) continue;
                        if ((insert || with) && !bodySeen) { bodySeen = true; continue; }
                    }
                    else if (k.Is("SET") && update && !setSeen) { setSeen = true; continue; }
                    else if ((k.Is("DELETE") || k.Is("UPDATE")) && prev != null && prev.Is("ON") && (first.Is("ALTER") || first.Is("CREATE"))) continue;
                    else if (k.Is("ELSE") && cases > 0) continue;
                    return i;
                }
                else if (depth == 0 && insert && k.Is("VALUES")) bodySeen = true;
            }
            return t.Count;
        }

        private List<Token> Range(int from, int to)
        {
            return t.GetRange(from, to - from);
        }

        private Stmt Simple(StmtKind kind, int endOfStatement)
        {
            Stmt s = new Stmt { Kind = kind, Tokens = Range(p, endOfStatement) };
            p = endOfStatement;
            return s;
        }

        private Stmt Next()
        {
            Token k = t[p];
            if (k.Kind != TokenKind.Word) throw Syntax(k);
            string w = k.Text.ToUpperInvariant();
            Token n = At(p + 1);
            switch (w)
            {
                case "BEGIN":
                    // SQL Server runs BEGIN TRAN, BEGIN TRANSACTION and BEGIN TRY; this stub
                    // throws for each, so scripts that use transactions or TRY blocks fail here.
                    if (n != null && (n.Is("TRAN") || n.Is("TRANSACTION") || n.Is("TRY"))) throw new SqlException("BEGIN " + n.Text + " is not supported by this stand-in.");
                    {
                        p++;
                        Stmt block = new Stmt { Kind = StmtKind.Block, Body = new List<Stmt>() };
                        while (true)
                        {
                            SkipSemicolons();
                            if (p >= t.Count) throw Syntax(null);
                            if (t[p].Is("END")) { p++; return block; }
                            block.Body.Add(Next());
                        }
                    }
                case "IF":
                case "WHILE":
                    {
                        int end = StatementEnd(p + 1, true);
                        if (end == p + 1 || end >= t.Count) throw Syntax(At(end));
                        Stmt s = new Stmt { Kind = w == "IF" ? StmtKind.If : StmtKind.While, Tokens = Range(p + 1, end), Body = new List<Stmt>() };
                        p = end;
                        s.Body.Add(Next());
                        if (w == "IF")
                        {
                            int save = p;
                            SkipSemicolons();
                            if (p < t.Count && t[p].Is("ELSE")) { p++; s.Body.Add(Next()); }
                            else p = save;
                        }
                        return s;
                    }
                case "DECLARE":
                    {
                        int end = StatementEnd(p, false);
                        Stmt s = new Stmt { Kind = StmtKind.Declare, Vars = Declarations(p + 1, end, false) };
                        p = end;
                        return s;
                    }
                case "SET":
                    {
                        int end = StatementEnd(p, false);
                        if (n == null || n.Kind != TokenKind.Variable) return Simple(StmtKind.Nothing, end);
                        Stmt s = new Stmt { Kind = StmtKind.Set, Name = n.Text, Tokens = Range(p + 3, end) };
                        if (At(p + 2) == null || !At(p + 2).IsSym("=")) throw Syntax(At(p + 2));
                        if (s.Tokens.Count == 0) throw Syntax(At(end));
                        p = end;
                        return s;
                    }
                case "SELECT":
                case "INSERT":
                case "UPDATE":
                case "DELETE":
                case "WITH":
                    return Simple(StmtKind.Sql, StatementEnd(p, false));
                case "RETURN":
                    return Simple(StmtKind.Return, StatementEnd(p, false));
                case "RAISERROR":
                    return Simple(StmtKind.Raise, StatementEnd(p, false));
                case "PRINT":
                    return Simple(StmtKind.Nothing, StatementEnd(p, false));
                case "DBCC":
                    {
                        int end = StatementEnd(p, false);
                        Stmt s = Simple(StmtKind.Nothing, end);
                        // dbcc checkident ('t', reseed, n)
                        List<Token> a = s.Tokens.Where(x => !x.IsSym("(") && !x.IsSym(")") && !x.IsSym(",")).ToList();
                        if (a.Count >= 4 && a[1].Is("CHECKIDENT") && a[3].Is("RESEED"))
                        {
                            s.Kind = StmtKind.Reseed;
                            s.Name = a[2].Kind == TokenKind.String ? a[2].StringValue : a[2].Text;
                            s.Tokens = a.Skip(4).ToList();
                        }
                        return s;
                    }
                case "CREATE":
                case "ALTER":
                case "DROP":
                    return Definition(w);
                default:
                    throw Syntax(k);
            }
        }

        private Stmt Definition(string verb)
        {
            Token what = At(p + 1);
            if (what == null) throw Syntax(null);
            if (verb == "CREATE" && (what.Is("PROC") || what.Is("PROCEDURE") || what.Is("VIEW")))
            {
                // the rest of the batch
                Stmt s = new Stmt { Kind = what.Is("VIEW") ? StmtKind.Sql : StmtKind.CreateProc, Tokens = Range(p, t.Count), Source = source };
                p = t.Count;
                return s;
            }
            if (verb == "CREATE" && what.Is("TABLE"))
            {
                int end = p + 2;
                while (end < t.Count && !t[end].IsSym("(")) end++;
                for (int depth = 0; end < t.Count; end++)
                {
                    if (t[end].IsSym("(")) depth++;
                    else if (t[end].IsSym(")") && --depth == 0) break;
                }
                Stmt s = new Stmt { Kind = StmtKind.CreateTable, Tokens = Range(p, Math.Min(end + 1, t.Count)) };
                p = end + 1;
                while (p < t.Count && (t[p].Is("ON") || t[p].Is("TEXTIMAGE_ON"))) p += 2;
                return s;
            }
            return Simple(StmtKind.Sql, StatementEnd(p, false));
        }

        /// <summary>@a int, @b varchar(40) = 'x' [OUTPUT], ... between from and to.</summary>
        private List<VarDecl> Declarations(int from, int to, bool parameters)
        {
            List<VarDecl> list = new List<VarDecl>();
            int i = from;
            while (i < to)
            {
                if (t[i].Kind != TokenKind.Variable) throw Syntax(t[i]);
                VarDecl v = new VarDecl { Name = t[i].Text };
                i++;
                if (i < to && t[i].Is("AS")) i++;
                if (i >= to || t[i].Kind != TokenKind.Word) throw Syntax(At(i));
                string typeName = t[i++].Text;
                string args = "";
                if (i < to && t[i].IsSym("("))
                {
                    int close = i;
                    while (close < to && !t[close].IsSym(")")) close++;
                    args = string.Join("", Range(i + 1, close).Select(x => x.Text));
                    i = close + 1;
                }
                // SQL Server allows TABLE and CURSOR variables; this stub throws for both, in
                // DECLARE and in procedure parameters alike.
                if (typeName.Equals("TABLE", StringComparison.OrdinalIgnoreCase) || typeName.Equals("CURSOR", StringComparison.OrdinalIgnoreCase))
                {
                    throw new SqlException("Table and cursor variables are not supported by this stand-in.");
                }
                v.Type = TsqlType.Parse(typeName, args, false);
                while (i < to && t[i].Is("VARYING")) i++;
                int depth = 0, start = -1;
                for (; i < to; i++)
                {
                    if (t[i].IsSym("(")) depth++;
                    else if (t[i].IsSym(")")) depth--;
                    else if (depth == 0 && t[i].IsSym(",")) break;
                    else if (depth == 0 && start < 0 && t[i].IsSym("=")) { start = i + 1; continue; }
                    if (start < 0 && !(parameters && (t[i].Is("OUTPUT") || t[i].Is("OUT") || t[i].Is("READONLY")))) throw Syntax(t[i]);
                }
                if (start >= 0)
                {
                    v.Init = Range(start, i).Where(x => !(parameters && (x.Is("OUTPUT") || x.Is("OUT") || x.Is("READONLY")))).ToList();
                }
                list.Add(v);
                i++;
            }
            return list;
        }
    }
}
