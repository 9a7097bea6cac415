// Stand-in for SQL Server's client (System.Data.SqlClient) on SQLite, written for this program.
// This file: the T-SQL tokens, the tokenizer and the splitting of a script at its GO lines.
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.SqlClient
{
    internal enum TokenKind
    {
        Word,
        Quoted,
        String,
        Number,
        Variable,
        Symbol
    }

    /// <summary>
    /// One T-SQL token. Text is as written (a String keeps its quotes, a Quoted name loses its
    /// brackets); the translator sets Out, Pre and Post to change what is sent to SQLite.
    /// </summary>
    internal sealed class Token
    {
        public TokenKind Kind;
        public string Text;
        public bool Space;
        public int Start;
        public int End;
        public string Out;
        public string Pre = "";
        public string Post = "";

        public Token(TokenKind kind, string text, bool space, int start, int end)
        {
            Kind = kind;
            Text = text;
            Space = space;
            Start = start;
            End = end;
        }

        public bool Is(string word)
        {
            return Kind == TokenKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        }

        public bool IsSym(string s)
        {
            return Kind == TokenKind.Symbol && Text == s;
        }

        public bool IsName
        {
            get { return Kind == TokenKind.Word || Kind == TokenKind.Quoted; }
        }

        /// <summary>The content of a string literal, quotes removed and doubled quotes undone.</summary>
        public string StringValue
        {
            get { return Text.Substring(1, Text.Length - 2).Replace("''", "'"); }
        }

        public Token Copy()
        {
            return new Token(Kind, Text, Space, Start, End);
        }

        public override string ToString()
        {
            return Text;
        }
    }

    internal static class Lexer
    {
        public static List<Token> Tokenize(string sql)
        {
            List<Token> list = new List<Token>();
            int i = 0, n = sql.Length;
            bool space = false;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c))
                {
                    space = true;
                    i++;
                    continue;
                }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-')
                {
                    while (i < n && sql[i] != '\n') i++;
                    space = true;
                    continue;
                }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (i + 1 < n && sql[i] == '/' && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (i + 1 < n && sql[i] == '*' && sql[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    space = true;
                    continue;
                }
                int start = i;
                TokenKind kind;
                string text;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') { i++; start = i; }
                    i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlException("Unclosed quotation mark after the character string '" + sql.Substring(start + 1) + "'.");
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'') { i += 2; continue; }
                            i++;
                            break;
                        }
                        i++;
                    }
                    kind = TokenKind.String;
                    text = sql.Substring(start, i - start);
                }
                else if (c == '[' || c == '"')
                {
                    char close = c == '[' ? ']' : '"';
                    StringBuilder sb = new StringBuilder();
                    i++;
                    while (true)
                    {
                        if (i >= n) throw new SqlException("Unclosed quotation mark after the character string '" + sql.Substring(start) + "'.");
                        if (sql[i] == close)
                        {
                            if (i + 1 < n && sql[i + 1] == close) { sb.Append(close); i += 2; continue; }
                            i++;
                            break;
                        }
                        sb.Append(sql[i++]);
                    }
                    kind = TokenKind.Quoted;
                    text = sb.ToString();
                }
                else if (c == '@')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    kind = TokenKind.Variable;
                    text = sql.Substring(start, i - start);
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && char.IsDigit(sql[i])) i++;
                    if (i < n && sql[i] == '.') { i++; while (i < n && char.IsDigit(sql[i])) i++; }
                    if (i + 1 < n && (sql[i] == 'e' || sql[i] == 'E')
                        && (char.IsDigit(sql[i + 1]) || ((sql[i + 1] == '+' || sql[i + 1] == '-') && i + 2 < n && char.IsDigit(sql[i + 2]))))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    // A binary constant such as 0x1F comes out here as Number 0 followed by Word
                    // x1F, where SQL Server reads one binary literal.
                    kind = TokenKind.Number;
                    text = sql.Substring(start, i - start);
                }
                else if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                    kind = TokenKind.Word;
                    text = sql.Substring(start, i - start);
                }
                else
                {
                    i++;
                    if (i < n && ((c == '<' && (sql[i] == '>' || sql[i] == '=')) || (c == '>' && sql[i] == '=')
                        || (c == '!' && (sql[i] == '=' || sql[i] == '<' || sql[i] == '>'))))
                    {
                        i++;
                    }
                    kind = TokenKind.Symbol;
                    text = sql.Substring(start, i - start);
                }
                list.Add(new Token(kind, text, space, start, i));
                space = false;
            }
            return list;
        }

        /// <summary>
        /// Real SqlClient sends a GO line to the server, which rejects it as incorrect syntax; this
        /// stub instead splits the script at such lines, and a count after GO is matched but not
        /// used to run the batch again.
        /// </summary>
        private static readonly Regex goLine = new Regex(@"^[ \t]*GO[ \t]*(\d+)?[ \t]*\r?$", RegexOptions.IgnoreCase | RegexOptions.Multiline);

        /// <summary>The batches of a script: the text between lines that hold just GO.</summary>
        public static List<string> SplitBatches(string script)
        {
            List<string> batches = new List<string>();
            int last = 0;
            foreach (Match m in goLine.Matches(script))
            {
                batches.Add(script.Substring(last, m.Index - last));
                last = m.Index + m.Length;
            }
            batches.Add(script.Substring(last));
            return batches.FindAll(b => b.Trim().Length > 0);
        }
    }
}
