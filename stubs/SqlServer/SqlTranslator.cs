// Stand-in for SQL Server, for the ZalveRia module's tests and start: it speaks a small part
// of TDS 7.4 (what System.Data.SqlClient needs) and hands the statements to SQLite.
// This file: the few T-SQL forms rewritten for SQLite; everything else passes as written.
//   SELECT [DISTINCT] TOP n ...        -> SELECT [DISTINCT] ... LIMIT n
//   GETDATE()                          -> datetime('now','localtime')   (text yyyy-MM-dd HH:mm:ss)
//   DATEDIFF(DAY, a, b)                -> whole days from a to b
//   CONVERT(decimal(p, s), x)          -> ROUND(CAST(x AS REAL), s)
//   CONVERT(type, x [, style])         -> CAST(x AS type)
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn
{
    static class SqlTranslator
    {
        public static string Translate(string sql) => Functions(Top(Tokenize(sql)));

        /// <summary>Splits SQL into words, literals, comments, whitespace runs and single symbols.</summary>
        static List<string> Tokenize(string s)
        {
            var tokens = new List<string>();
            int i = 0;
            while (i < s.Length)
            {
                char c = s[i];
                char next = i + 1 < s.Length ? s[i + 1] : '\0';
                int j = i + 1;
                if (char.IsWhiteSpace(c))
                    while (j < s.Length && char.IsWhiteSpace(s[j])) j++;
                else if (c == '-' && next == '-')
                    j = End(s.IndexOf('\n', i), s.Length);
                else if (c == '/' && next == '*')
                    j = End(s.IndexOf("*/", i + 2, System.StringComparison.Ordinal), s.Length, 2);
                else if (c == '\'' || c == '"')
                {
                    while (j < s.Length && !(s[j] == c && (j + 1 >= s.Length || s[j + 1] != c))) j += s[j] == c ? 2 : 1;
                    j = System.Math.Min(j + 1, s.Length);
                }
                else if (c == '[')
                    j = End(s.IndexOf(']', i), s.Length, 1);
                else if (IsWordChar(c))
                    while (j < s.Length && IsWordChar(s[j])) j++;
                tokens.Add(s.Substring(i, j - i));
                i = j;
            }
            return tokens;
        }

        static int End(int found, int length, int extra = 0) => found < 0 ? length : found + extra;
        static bool IsWordChar(char c) => char.IsLetterOrDigit(c) || c == '_' || c == '@' || c == '#' || c == '$';
        static bool IsTrivia(string t) => t.Length > 0 && (char.IsWhiteSpace(t[0]) || t.StartsWith("--") || t.StartsWith("/*"));
        static bool Is(string t, string word) => string.Equals(t, word, System.StringComparison.OrdinalIgnoreCase);

        static int NextSignificant(List<string> t, int i)
        {
            for (i++; i < t.Count; i++) if (t[i].Length > 0 && !IsTrivia(t[i])) return i;
            return t.Count;
        }

        /// <summary>Index of the ')' closing the '(' at open, or -1.</summary>
        static int Closing(List<string> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i] == "(") depth++;
                else if (t[i] == ")" && --depth == 0) return i;
            }
            return -1;
        }

        /// <summary>Moves every "TOP n" / "TOP (n)" after SELECT to a LIMIT at the end of that SELECT.</summary>
        static string Top(List<string> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!Is(t[i], "SELECT")) continue;
                int k = NextSignificant(t, i);
                if (k < t.Count && (Is(t[k], "DISTINCT") || Is(t[k], "ALL"))) k = NextSignificant(t, k);
                if (k >= t.Count || !Is(t[k], "TOP")) continue;
                int m = NextSignificant(t, k);
                if (m >= t.Count) continue;
                int last = m;
                string count = t[m];
                if (t[m] == "(")
                {
                    last = Closing(t, m);
                    if (last < 0) continue;
                    count = "(" + string.Concat(t.GetRange(m + 1, last - m - 1)) + ")";
                }
                for (int x = k; x <= last; x++) t[x] = "";
                t[k] = " ";
                // The SELECT ends at a ')' closing its enclosing parenthesis, a ';' or the end of the text.
                int depth = 0, end = last + 1;
                for (; end < t.Count; end++)
                {
                    if (t[end] == "(") depth++;
                    else if (t[end] == ")") { if (depth == 0) break; depth--; }
                    else if (t[end] == ";" && depth == 0) break;
                }
                t.Insert(end, " LIMIT " + count + " ");
            }
            return string.Concat(t);
        }

        static readonly Regex DecimalType = new Regex(@"^(decimal|numeric)\s*(\(\s*\d+\s*(,\s*(?<s>\d+)\s*)?\))?$",
            RegexOptions.IgnoreCase | RegexOptions.CultureInvariant);

        /// <summary>Rewrites GETDATE / DATEDIFF / CONVERT calls, including nested ones.</summary>
        static string Functions(string sql)
        {
            var t = Tokenize(sql);
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                string word = t[i].ToUpperInvariant();
                if (word == "GETDATE" || word == "DATEDIFF" || word == "CONVERT")
                {
                    int open = NextSignificant(t, i);
                    int close = open < t.Count && t[open] == "(" ? Closing(t, open) : -1;
                    string replacement = close < 0 ? null : Rewrite(word, Arguments(t, open, close));
                    if (replacement != null)
                    {
                        sb.Append(replacement);
                        i = close;
                        continue;
                    }
                }
                sb.Append(t[i]);
            }
            return sb.ToString();
        }

        /// <summary>The comma-separated argument texts between the parentheses at open and close.</summary>
        static List<string> Arguments(List<string> t, int open, int close)
        {
            var args = new List<string>();
            var current = new StringBuilder();
            int depth = 0;
            for (int i = open + 1; i < close; i++)
            {
                if (t[i] == "(") depth++;
                else if (t[i] == ")") depth--;
                if (t[i] == "," && depth == 0) { args.Add(current.ToString()); current.Clear(); }
                else current.Append(t[i]);
            }
            if (args.Count > 0 || current.ToString().Trim().Length > 0) args.Add(current.ToString());
            return args;
        }

        static string Rewrite(string function, List<string> args)
        {
            switch (function)
            {
                case "GETDATE":
                    return args.Count == 0 ? "datetime('now','localtime')" : null;
                case "DATEDIFF":
                    if (args.Count != 3) return null;
                    string unit = args[0].Trim().ToUpperInvariant();
                    if (unit != "DAY" && unit != "DD" && unit != "D") return null;
                    return "CAST(julianday(date(" + Functions(args[2]) + ")) - julianday(date(" + Functions(args[1]) + ")) AS INTEGER)";
                case "CONVERT":
                    if (args.Count < 2) return null;
                    string type = args[0].Trim();
                    string value = Functions(args[1]);
                    var m = DecimalType.Match(type);
                    if (m.Success)
                        return "ROUND(CAST(" + value + " AS REAL), " + (m.Groups["s"].Success ? m.Groups["s"].Value : "0") + ")";
                    return "CAST(" + value + " AS " + type + ")";
            }
            return null;
        }
    }
}
