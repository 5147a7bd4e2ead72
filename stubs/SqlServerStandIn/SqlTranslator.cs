// Stand-in for SQL Server: turns the T-SQL that EF6's SQL Server generator and the code's own raw
// SQL produce into MariaDB's dialect: [names], dbo., TOP n, statements without ';', CAST/CONVERT
// types and styles, date and string functions, scope_identity(), 'true'/'false' for bit columns,
// string '+', SET IDENTITY_INSERT.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace SqlServerStandIn
{
    static class SqlTranslator
    {
        enum Kind { Word, Str, Num, Punct, Param }

        sealed class Tok
        {
            public Kind Kind;
            public string Text;
            public string Upper => Text.ToUpperInvariant();
            public override string ToString() => Text;
        }

        sealed class Item
        {
            public string Text;
            public bool IsString;
            public bool IsPlus;
        }

        public static string ProcedureName(string text) =>
            string.Join(".", Tokenize(text).Where(t => t.Kind == Kind.Word).Select(t => t.Text.Trim('`'))
                .Where(n => !n.Equals("dbo", StringComparison.OrdinalIgnoreCase)));

        public static string ToMariaDb(string sql)
        {
            // Statements that begin SET IDENTITY_INSERT are dropped rather than translated, so
            // nothing here switches explicit identity values on or off as SQL Server does.
            var statements = Split(Tokenize(sql))
                .Where(s => !(s.Count > 1 && s[0].Upper == "SET" && s[1].Upper == "IDENTITY_INSERT"))
                .Select(s => Region(s, 0, s.Count)).ToList();
            return string.Join(";\n", statements);
        }

        static List<Tok> Tokenize(string sql)
        {
            var toks = new List<Tok>();
            int i = 0, n = sql.Length;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*') { int e = sql.IndexOf("*/", i + 2, StringComparison.Ordinal); i = e < 0 ? n : e + 2; continue; }
                int start = i;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    i = sql.IndexOf('\'', i) + 1;
                    while (i < n && !(sql[i] == '\'' && (i + 1 >= n || sql[i + 1] != '\''))) i += sql[i] == '\'' ? 2 : 1;
                    i = Math.Min(i + 1, n);
                    // Backslashes in literals are doubled because MariaDB by default reads a
                    // backslash inside a string as an escape, which SQL Server does not.
                    toks.Add(new Tok { Kind = Kind.Str, Text = sql.Substring(start, i - start).Replace("\\", "\\\\") });
                }
                else if (c == '[' || c == '"' || c == '`')
                {
                    char close = c == '[' ? ']' : c;
                    int e = sql.IndexOf(close, i + 1);
                    if (e < 0) e = n - 1;
                    toks.Add(new Tok { Kind = Kind.Word, Text = "`" + sql.Substring(i + 1, e - i - 1) + "`" });
                    i = e + 1;
                }
                else if (c == '@')
                {
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@')) i++;
                    string text = sql.Substring(start, i - start);
                    toks.Add(new Tok { Kind = text.StartsWith("@@") ? Kind.Word : Kind.Param, Text = text });
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.' || sql[i] == 'E' || sql[i] == 'e')) i++;
                    toks.Add(new Tok { Kind = Kind.Num, Text = sql.Substring(start, i - start) });
                }
                else if (char.IsLetter(c) || c == '_' || c == '#' || c == '$')
                {
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '#' || sql[i] == '$')) i++;
                    toks.Add(new Tok { Kind = Kind.Word, Text = sql.Substring(start, i - start) });
                }
                else
                {
                    string two = i + 1 < n ? sql.Substring(i, 2) : "";
                    bool isTwo = two == "<>" || two == "<=" || two == ">=" || two == "!=";
                    toks.Add(new Tok { Kind = Kind.Punct, Text = isTwo ? two : c.ToString() });
                    i += isTwo ? 2 : 1;
                }
            }
            return toks;
        }

        // Splits a batch into statements: at ';' and where T-SQL starts a new statement without one.
        static List<List<Tok>> Split(List<Tok> toks)
        {
            var statements = new List<List<Tok>>();
            var current = new List<Tok>();
            string kind = null;
            bool sawValues = false;
            int depth = 0;
            foreach (Tok t in toks)
            {
                if (t.Text == "(") depth++;
                if (t.Text == ")") depth--;
                if (depth == 0 && t.Text == ";") { Flush(); continue; }
                if (depth == 0 && t.Kind == Kind.Word)
                {
                    string u = t.Upper;
                    bool starts = u == "INSERT" || u == "DELETE" || u == "TRUNCATE" || u == "UPDATE" || u == "DECLARE"
                        || (u == "SET" && kind != "UPDATE")
                        || (u == "SELECT" && (kind == "UPDATE" || kind == "DELETE" || kind == "TRUNCATE" || kind == "SET" || (kind == "INSERT" && sawValues)));
                    if (starts) Flush();
                    if (current.Count == 0) { kind = u; sawValues = false; }
                    if (u == "VALUES") sawValues = true;
                }
                current.Add(t);
            }
            Flush();
            return statements;

            void Flush()
            {
                if (current.Count > 0) statements.Add(current);
                current = new List<Tok>();
                kind = null;
            }
        }

        static int Match(List<Tok> toks, int open)
        {
            int depth = 0;
            for (int i = open; i < toks.Count; i++)
            {
                if (toks[i].Text == "(") depth++;
                else if (toks[i].Text == ")" && --depth == 0) return i;
            }
            return toks.Count;
        }

        static List<(int, int)> Args(List<Tok> toks, int a, int b)
        {
            var args = new List<(int, int)>();
            int depth = 0, start = a;
            for (int i = a; i < b; i++)
            {
                if (toks[i].Text == "(") depth++;
                else if (toks[i].Text == ")") depth--;
                else if (toks[i].Text == "," && depth == 0) { args.Add((start, i)); start = i + 1; }
            }
            if (b > a) args.Add((start, b));
            return args;
        }

        // Translates toks[a..b): one statement or the inside of a parenthesis.
        static string Region(List<Tok> toks, int a, int b)
        {
            var items = new List<Item>();
            string limit = null;
            for (int i = a; i < b; i++)
            {
                Tok t = toks[i];
                Tok next = i + 1 < b ? toks[i + 1] : null;
                string prev = items.Count > 0 ? items[items.Count - 1].Text.ToUpperInvariant() : "";
                if (t.Kind == Kind.Word && t.Upper == "TOP" && (prev == "SELECT" || prev == "DISTINCT"))
                {
                    if (next?.Text == "(") { int close = Match(toks, i + 1); limit = Region(toks, i + 2, close); i = close; }
                    else { limit = next?.Text; i++; }
                    continue;
                }
                if (t.Kind == Kind.Word && t.Upper == "DEFAULT" && next?.Upper == "VALUES") { items.Add(new Item { Text = "() VALUES ()" }); i++; continue; }
                if (t.Kind == Kind.Word && t.Upper == "DELETE" && next?.Upper != "FROM") { items.Add(new Item { Text = "DELETE FROM" }); continue; }
                if (t.Kind == Kind.Word && (t.Text == "dbo" || t.Text == "`dbo`") && next?.Text == ".") { i++; continue; }
                if (t.Text == "(")
                {
                    int close = Match(toks, i);
                    items.Add(new Item { Text = "(" + Region(toks, i + 1, Math.Min(close, b)) + ")" });
                    i = close;
                    continue;
                }
                if (t.Kind == Kind.Word && next?.Text == "(")
                {
                    int close = Match(toks, i + 1);
                    items.Add(new Item { Text = Call(toks, t, i + 2, Math.Min(close, b)) });
                    i = close;
                    continue;
                }
                if (t.Kind == Kind.Word || t.Kind == Kind.Param)
                {
                    string text = t.Upper == "@@ROWCOUNT" ? "ROW_COUNT()" : t.Text;
                    while (i + 2 < b && toks[i + 1].Text == "." && toks[i + 2].Kind == Kind.Word) { text += "." + toks[i + 2].Text; i += 2; }
                    items.Add(new Item { Text = text });
                    continue;
                }
                if (t.Kind == Kind.Str && (prev == "=" || prev == "<>" || prev == "!="))
                {
                    // After any =, <> or !=, a literal 'true' or 'false' (in any case, with or
                    // without N) becomes 1 or 0, whatever the other side is; MariaDB would
                    // otherwise read either text as the number 0.
                    string bare = t.Text.TrimStart('N', 'n').Trim('\'').ToLowerInvariant();
                    if (bare == "true" || bare == "false") { items.Add(new Item { Text = bare == "true" ? "1" : "0" }); continue; }
                }
                items.Add(new Item { Text = t.Text, IsString = t.Kind == Kind.Str, IsPlus = t.Text == "+" });
            }
            var sb = new StringBuilder();
            foreach (Item item in Concats(items))
            {
                if (sb.Length > 0 && item.Text != ",") sb.Append(' ');
                sb.Append(item.Text);
            }
            if (limit != null) sb.Append(" LIMIT ").Append(limit);
            return sb.ToString();
        }

        // a + 'x' + b, where one side is a string literal, is CONCAT(a, 'x', b).
        static List<Item> Concats(List<Item> items)
        {
            var result = new List<Item>();
            for (int i = 0; i < items.Count; i++)
            {
                int j = i;
                while (j + 2 < items.Count && items[j + 1].IsPlus && !items[j + 2].IsPlus) j += 2;
                var operands = Enumerable.Range(0, (j - i) / 2 + 1).Select(k => items[i + 2 * k]).ToList();
                // Only a + chain that holds a string literal becomes CONCAT; a + b of two string
                // columns or parameters keeps '+', which MariaDB computes as numeric addition
                // where SQL Server concatenates.
                if (j > i && operands.Any(o => o.IsString))
                {
                    result.Add(new Item { Text = "CONCAT(" + string.Join(", ", operands.Select(o => o.Text)) + ")" });
                    i = j;
                }
                else result.Add(items[i]);
            }
            return result;
        }

        /// <summary>
        /// LEN becomes CHAR_LENGTH, which counts the trailing spaces that SQL Server's LEN leaves
        /// out.
        /// </summary>
        static readonly Dictionary<string, string> Renamed = new Dictionary<string, string>
        {
            ["LEN"] = "CHAR_LENGTH", ["CHARINDEX"] = "LOCATE", ["ISNULL"] = "IFNULL", ["NEWID"] = "UUID",
            ["SCOPE_IDENTITY"] = "LAST_INSERT_ID", ["GETDATE"] = "NOW", ["SYSDATETIME"] = "NOW", ["COUNT_BIG"] = "COUNT",
            ["SYSUTCDATETIME"] = "UTC_TIMESTAMP", ["GETUTCDATE"] = "UTC_TIMESTAMP",
        };

        static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
        {
            ["101"] = "%m/%d/%Y", ["102"] = "%Y.%m.%d", ["103"] = "%d/%m/%Y", ["104"] = "%d.%m.%Y",
            ["105"] = "%d-%m-%Y", ["110"] = "%m-%d-%Y", ["111"] = "%Y/%m/%d", ["112"] = "%Y%m%d", ["120"] = "%Y-%m-%d %H:%i:%s",
        };

        static string Call(List<Tok> toks, Tok name, int a, int b)
        {
            var args = Args(toks, a, b);
            Func<int, string> arg = k => Region(toks, args[k].Item1, args[k].Item2);
            string u = name.Upper;
            switch (u)
            {
                case "CAST":
                    {
                        int asAt = Enumerable.Range(a, b - a).Last(k => toks[k].Upper == "AS");
                        return "CAST(" + Region(toks, a, asAt) + " AS " + StoreType(toks, asAt + 1, b) + ")";
                    }
                case "CONVERT":
                    {
                        string type = toks[args[0].Item1].Text.Trim('`').ToLowerInvariant();
                        string style = args.Count > 2 ? arg(2) : null;
                        if (style != null && DateStyles.TryGetValue(style, out string format))
                        {
                            if (type.Contains("char")) return "DATE_FORMAT(" + arg(1) + ", '" + format + "')";
                            // SQL Server reads a text starting with a 4-digit year as year-month-day whatever the style.
                            if (type.Contains("date")) return "COALESCE(STR_TO_DATE(" + arg(1) + ", '" + format + "'), CAST(" + arg(1) + " AS DATETIME(6)))";
                        }
                        return "CAST(" + arg(1) + " AS " + StoreType(toks, args[0].Item1, args[0].Item2) + ")";
                    }
                case "DATEPART":
                    {
                        string unit = arg(0).Trim('`').ToUpperInvariant();
                        if (unit == "MILLISECOND") return "(MICROSECOND(" + arg(1) + ") DIV 1000)";
                        return (unit == "WEEKDAY" ? "DAYOFWEEK" : unit) + "(" + arg(1) + ")";
                    }
                case "DATEADD":
                    return "DATE_ADD(" + arg(2) + ", INTERVAL (" + arg(1) + ") " + arg(0).Trim('`').ToUpperInvariant() + ")";
                // TIMESTAMPDIFF counts whole units elapsed, while SQL Server's DATEDIFF counts
                // boundaries crossed: from 23:59 to 00:01 the next day, DATEDIFF(day, ...) gives 1
                // and this gives 0.
                case "DATEDIFF":
                    return "TIMESTAMPDIFF(" + arg(0).Trim('`').ToUpperInvariant() + ", " + arg(1) + ", " + arg(2) + ")";
            }
            string fn = Renamed.TryGetValue(u, out string mariaName) ? mariaName : name.Text;
            return fn + "(" + string.Join(", ", args.Select((_, k) => arg(k))) + ")";
        }

        static string StoreType(List<Tok> toks, int a, int b)
        {
            string type = toks[a].Text.Trim('`').ToLowerInvariant();
            switch (type)
            {
                // A cast to bit becomes UNSIGNED, so CAST(5 AS bit) gives 5 here where SQL Server
                // gives 1.
                case "bit": case "tinyint": return "UNSIGNED";
                case "int": case "smallint": case "bigint": return "SIGNED";
                case "float": return "DOUBLE";
                case "real": return "FLOAT";
                // String types become CHAR with any length dropped, so CAST(x AS varchar(3)) keeps
                // the whole text here where SQL Server cuts it to three characters.
                case "char": case "varchar": case "nchar": case "nvarchar": case "text": case "ntext": return "CHAR";
                case "datetime": case "datetime2": case "smalldatetime": case "datetimeoffset": return "DATETIME(6)";
                case "uniqueidentifier": return "CHAR(36)";
                default: return string.Concat(toks.Skip(a).Take(b - a).Select(t => t.Text));
            }
        }
    }
}
