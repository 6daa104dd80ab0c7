// Stand-in for SQL Server (stubs/SqlServer): rewrites the T-SQL that the program sends into the
// MariaDB dialect (session sql_mode MSSQL, which already reads [bracket] names), only for the shapes
// that the program's own SQL uses: ISNULL, GETDATE, SELECT TOP n, DATEADD, CONVERT, CAST types,
// "alias = expr" select items, '+' with string literals, the program's date literals, UPDATE ... FROM,
// T-SQL batches without ';', IF EXISTS, sp_RENAME, its LastModified triggers, and SQL Server types in
// CREATE/ALTER TABLE. '?' parameters become @p0, @p1 ... in order.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
    internal static class TSqlRewriter
    {
        enum K { Ws, Word, Quoted, Str, Num, Sym }

        abstract class N { }

        sealed class T : N
        {
            public K Kind;
            public string Text;
            public T(K kind, string text) { Kind = kind; Text = text; }
        }

        sealed class G : N
        {
            public List<N> Items = new List<N>();
            public G() { }
            public G(IEnumerable<N> items) { Items.AddRange(items); }
        }

        /// <summary>bitColumns: the names of the database's bit (TINYINT(1)) columns.</summary>
        public static string Rewrite(string sql, ICollection<string> bitColumns)
        {
            List<N> tree = Parse(Tokenize(sql ?? ""));
            RewriteBitLiterals(tree, bitColumns);
            List<string> statements = new List<string>();
            foreach (List<N> statement in SplitStatements(tree))
            {
                string s = RewriteStatement(statement).Trim();
                if (s.Length > 0)
                    statements.Add(s);
            }
            return string.Join(";\n", statements);
        }

        #region Tokens and tree
        static List<T> Tokenize(string s)
        {
            List<T> list = new List<T>();
            int i = 0, n = s.Length, param = 0;
            while (i < n)
            {
                char c = s[i];
                int start = i;
                if (char.IsWhiteSpace(c))
                {
                    while (i < n && char.IsWhiteSpace(s[i])) i++;
                    list.Add(new T(K.Ws, s.Substring(start, i - start)));
                }
                else if (c == '-' && i + 1 < n && s[i + 1] == '-')
                {
                    while (i < n && s[i] != '\n' && s[i] != '\r') i++;
                    list.Add(new T(K.Ws, " "));
                }
                else if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int end = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                    i = end < 0 ? n : end + 2;
                    list.Add(new T(K.Ws, " "));
                }
                else if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\''))
                {
                    i += c == '\'' ? 1 : 2;
                    while (i < n)
                    {
                        if (s[i] == '\'' && i + 1 < n && s[i + 1] == '\'') i += 2;
                        else if (s[i] == '\'') { i++; break; }
                        else i++;
                    }
                    list.Add(new T(K.Str, s.Substring(start, i - start)));
                }
                else if (c == '[' || c == '"' || c == '`')
                {
                    char close = c == '[' ? ']' : c;
                    // A bracketed name ends at its first ']'. A name holding ']]', which SQL
                    // Server reads as one escaped ']', is cut short here.
                    int end = s.IndexOf(close, i + 1);
                    i = end < 0 ? n : end + 1;
                    list.Add(new T(K.Quoted, s.Substring(start, i - start)));
                }
                else if (char.IsLetter(c) || c == '_' || c == '@' || c == '#')
                {
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '@' || s[i] == '#' || s[i] == '$')) i++;
                    list.Add(new T(K.Word, s.Substring(start, i - start)));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    list.Add(new T(K.Num, s.Substring(start, i - start)));
                    // SQL Server reads "5AND" as 5 AND; MariaDB would take it for a name.
                    if (i < n && char.IsLetter(s[i])) list.Add(new T(K.Ws, " "));
                }
                else if (c == '?')
                {
                    i++;
                    list.Add(new T(K.Word, "@p" + (param++)));
                }
                else
                {
                    i++;
                    if (i < n && ((c == '<' && (s[i] == '=' || s[i] == '>')) || ((c == '>' || c == '!') && s[i] == '=')))
                        i++;
                    list.Add(new T(K.Sym, s.Substring(start, i - start)));
                }
            }
            return list;
        }

        static List<N> Parse(List<T> tokens)
        {
            Stack<List<N>> stack = new Stack<List<N>>();
            List<N> current = new List<N>();
            foreach (T t in tokens)
            {
                if (t.Kind == K.Sym && t.Text == "(")
                {
                    G g = new G();
                    current.Add(g);
                    stack.Push(current);
                    current = g.Items;
                }
                else if (t.Kind == K.Sym && t.Text == ")" && stack.Count > 0)
                    current = stack.Pop();
                else
                    current.Add(t);
            }
            while (stack.Count > 0) current = stack.Pop();
            return current;
        }

        static string Text(IEnumerable<N> items)
        {
            StringBuilder sb = new StringBuilder();
            foreach (N node in items) Append(sb, node);
            return sb.ToString();
        }

        static void Append(StringBuilder sb, N node)
        {
            G g = node as G;
            if (g == null) { sb.Append(((T)node).Text); return; }
            sb.Append('(');
            foreach (N item in g.Items) Append(sb, item);
            sb.Append(')');
        }

        static bool IsWord(N node, params string[] words)
        {
            T t = node as T;
            return t != null && t.Kind == K.Word && words.Any(w => string.Equals(w, t.Text, StringComparison.OrdinalIgnoreCase));
        }

        static bool IsSym(N node, string sym)
        {
            T t = node as T;
            return t != null && t.Kind == K.Sym && t.Text == sym;
        }

        static bool IsWs(N node)
        {
            T t = node as T;
            return t != null && t.Kind == K.Ws;
        }

        /// <summary>Index of the next non-whitespace item at or after i, or items.Count.</summary>
        static int Next(List<N> items, int i)
        {
            while (i < items.Count && IsWs(items[i])) i++;
            return i;
        }

        static N At(List<N> items, int i)
        {
            return i >= 0 && i < items.Count ? items[i] : null;
        }

        static List<List<N>> SplitCommas(List<N> items)
        {
            List<List<N>> parts = new List<List<N>> { new List<N>() };
            foreach (N node in items)
            {
                if (IsSym(node, ",")) parts.Add(new List<N>());
                else parts[parts.Count - 1].Add(node);
            }
            return parts;
        }

        /// <summary>The bare name of a word or [quoted] name.</summary>
        static string Name(N node)
        {
            T t = node as T;
            if (t == null) return "";
            if (t.Kind == K.Quoted) return t.Text.Substring(1, t.Text.Length - 2);
            return t.Text;
        }

        static List<N> Raw(string text)
        {
            return new List<N> { new T(K.Word, text) };
        }
        #endregion

        #region Statements
        static readonly string[] StatementStarts = { "INSERT", "UPDATE", "DELETE", "ALTER", "CREATE", "DROP", "IF", "SP_RENAME" };

        /// <summary>
        /// Splits a T-SQL batch at ';' and where a new statement starts on a new line without one.
        /// A CREATE TRIGGER runs to the end of the batch; IF EXISTS (...) keeps the statement it guards.
        /// </summary>
        static List<List<N>> SplitStatements(List<N> items)
        {
            List<List<N>> result = new List<List<N>>();
            List<N> current = new List<N>();
            int guardedStart = -1;
            for (int i = 0; i < items.Count; i++)
            {
                N node = items[i];
                int first = Next(current, 0);
                bool inTrigger = first < current.Count && IsWord(current[first], "CREATE")
                    && IsWord(At(current, Next(current, first + 1)), "TRIGGER");
                if (IsSym(node, ";") && !inTrigger)
                {
                    result.Add(current);
                    current = new List<N>();
                    guardedStart = -1;
                    continue;
                }
                if (!inTrigger && first < current.Count && IsStatementStart(items, i))
                {
                    if (IsWord(current[first], "IF") && guardedStart < 0)
                        guardedStart = i;
                    else
                    {
                        result.Add(current);
                        current = new List<N>();
                        guardedStart = -1;
                    }
                }
                current.Add(node);
            }
            result.Add(current);
            return result;
        }

        static bool IsStatementStart(List<N> items, int i)
        {
            if (!IsWord(items[i], StatementStarts)) return false;
            T before = i > 0 ? items[i - 1] as T : null;
            if (before == null || before.Kind != K.Ws || before.Text.IndexOf('\n') < 0) return false;
            if (i > 1 && IsWord(items[i - 2], "ON")) return false;
            N next = i + 1 < items.Count ? items[Next(items, i + 1)] : null;
            if (IsWord(items[i], "ALTER", "DROP")) return next != null && IsWord(next, "TABLE", "VIEW", "TRIGGER", "INDEX", "FUNCTION", "PROCEDURE");
            return true;
        }

        static string RewriteStatement(List<N> items)
        {
            int first = Next(items, 0);
            if (first >= items.Count) return "";
            int second = Next(items, first + 1);
            N secondNode = second < items.Count ? items[second] : null;

            if (IsWord(items[first], "SP_RENAME"))
                return RewriteRename(items.Skip(first + 1).ToList());
            if (IsWord(items[first], "IF"))
                return RewriteIf(items, first);
            if (IsWord(items[first], "CREATE") && IsWord(secondNode, "TRIGGER"))
                return RewriteTrigger(items);

            if (IsWord(items[first], "CREATE") && IsWord(secondNode, "TABLE"))
                RewriteCreateTable(items, second);
            else if (IsWord(items[first], "ALTER") && IsWord(secondNode, "TABLE"))
                RewriteAlterTable(items, second);
            else if (IsWord(items[first], "UPDATE"))
                RewriteUpdateFrom(items, first);

            RewriteExpressions(items);
            return Text(items);
        }

        /// <summary>sp_RENAME 'table.[column]', 'new', 'COLUMN'</summary>
        static string RewriteRename(List<N> args)
        {
            List<string> values = SplitCommas(args)
                .Select(a => a.OfType<T>().Where(t => t.Kind == K.Str).Select(t => Unquote(t.Text)).FirstOrDefault() ?? "")
                .ToList();
            string[] parts = values[0].Split('.');
            string column = parts[parts.Length - 1].Trim('[', ']');
            string table = parts.Length > 1 ? parts[parts.Length - 2].Trim('[', ']') : "";
            // The third argument is never read, so every call becomes a column rename. SQL
            // Server's sp_RENAME renames the table itself when the first argument names no column.
            return "ALTER TABLE " + table + " RENAME COLUMN [" + column + "] TO [" + values[1].Trim('[', ']') + "]";
        }

        /// <summary>IF [NOT] EXISTS (...) statement</summary>
        static string RewriteIf(List<N> items, int first)
        {
            int i = Next(items, first + 1);
            while (i < items.Count && !(items[i] is G)) i = Next(items, i + 1);
            List<N> condition = items.GetRange(first + 1, i - first);
            RewriteExpressions(condition);
            string body = RewriteStatement(items.Skip(i + 1).ToList());
            return "BEGIN NOT ATOMIC IF" + Text(condition) + " THEN " + body + "; END IF; END";
        }

        /// <summary>
        /// The program's trigger: CREATE TRIGGER x ON tbl AFTER UPDATE, INSERT AS ... UPDATE tbl SET
        /// col = CURRENT_TIMESTAMP WHERE key = (the row's key). MariaDB triggers may not update their
        /// own table, so each event becomes a BEFORE trigger that sets the column on the row itself.
        /// </summary>
        static string RewriteTrigger(List<N> items)
        {
            List<N> sig = items.Where(x => !IsWs(x)).ToList();
            string name = Name(sig[2]);
            string table = Name(sig[4]);
            List<string> events = new List<string>();
            int i = 6;
            for (; i < sig.Count && !IsWord(sig[i], "AS"); i++)
                if (IsWord(sig[i], "INSERT", "UPDATE", "DELETE")) events.Add(((T)sig[i]).Text.ToUpperInvariant());
            string column = null;
            // Only the last SET column = CURRENT_TIMESTAMP or GETDATE found after AS is kept. Any
            // other statement in the trigger body is dropped, whereas SQL Server runs the whole
            // body.
            for (; i + 3 < sig.Count; i++)
                if (IsWord(sig[i], "SET") && IsSym(sig[i + 2], "=") && IsWord(sig[i + 3], "CURRENT_TIMESTAMP", "GETDATE"))
                    column = Name(sig[i + 1]);
            if (column == null)
                throw new NotSupportedException("SQL Server stand-in: unsupported trigger " + name);
            List<string> result = new List<string>();
            // A DELETE event gets no trigger here, while SQL Server fires the trigger on delete
            // too. An INSERT event gets the name with _Insert appended, so it does not clash with
            // the UPDATE trigger.
            foreach (string ev in events.Where(e => e != "DELETE"))
                result.Add("CREATE TRIGGER [" + name + (ev == "INSERT" ? "_Insert" : "") + "] BEFORE " + ev + " ON " + table
                    + " FOR EACH ROW SET NEW.[" + column + "] = CURRENT_TIMESTAMP(3)");
            return string.Join(";\n", result);
        }

        /// <summary>UPDATE target SET ... FROM other WHERE ... becomes UPDATE target, other SET ... WHERE ...</summary>
        static void RewriteUpdateFrom(List<N> items, int first)
        {
            int set = items.FindIndex(x => IsWord(x, "SET"));
            int from = items.FindIndex(x => IsWord(x, "FROM"));
            if (set < 0 || from < set) return;
            int where = items.FindIndex(from, x => IsWord(x, "WHERE"));
            if (where < 0) where = items.Count;
            List<N> tables = items.GetRange(from + 1, where - from - 1);
            List<N> target = items.GetRange(first + 1, set - first - 1);
            List<N> assignments = items.GetRange(set, from - set);
            List<N> rest = items.GetRange(where, items.Count - where);
            string firstTable = Name(tables.FirstOrDefault(x => !IsWs(x)));
            string targetName = Name(target.FirstOrDefault(x => !IsWs(x)));
            List<N> result = new List<N> { items[first] };
            if (string.Equals(firstTable, targetName, StringComparison.OrdinalIgnoreCase))
                result.AddRange(tables);
            else
            {
                result.AddRange(target);
                result.Add(new T(K.Sym, ","));
                result.AddRange(tables);
            }
            result.Add(new T(K.Ws, " "));
            result.AddRange(assignments);
            result.Add(new T(K.Ws, " "));
            result.AddRange(rest);
            items.Clear();
            items.AddRange(result);
        }
        #endregion

        #region DDL
        static void RewriteCreateTable(List<N> items, int tableWord)
        {
            int nameIndex = Next(items, tableWord + 1);
            string name = Name(items[nameIndex]);
            int g = items.FindIndex(nameIndex, x => x is G);
            if (g < 0) return;
            List<List<N>> defs = SplitCommas(((G)items[g]).Items);
            // SQL Server lets the list end with a comma.
            if (defs.Count > 1 && defs[defs.Count - 1].All(IsWs)) defs.RemoveAt(defs.Count - 1);
            List<N> rebuilt = new List<N>();
            for (int d = 0; d < defs.Count; d++)
            {
                if (d > 0) rebuilt.Add(new T(K.Sym, ","));
                RewriteDefinition(defs[d]);
                rebuilt.AddRange(defs[d]);
            }
            ((G)items[g]).Items = rebuilt;
            // lower_case_table_names=1 keeps names lower-case: the comment keeps the name as written
            // for the catalog views (stubs/SqlServer/sys.sql).
            items.Insert(g + 1, new T(K.Word, " COMMENT='" + name.Replace("'", "''") + "'"));
        }

        static void RewriteAlterTable(List<N> items, int tableWord)
        {
            int i = Next(items, Next(items, tableWord + 1) + 1);
            if (i >= items.Count) return;
            if (IsWord(items[i], "ADD"))
            {
                List<List<N>> defs = SplitCommas(items.GetRange(i + 1, items.Count - i - 1));
                List<N> rebuilt = new List<N>();
                for (int d = 0; d < defs.Count; d++)
                {
                    if (d > 0)
                    {
                        rebuilt.Add(new T(K.Sym, ","));
                        if (!IsWord(At(defs[d], Next(defs[d], 0)), "ADD")) rebuilt.Add(new T(K.Word, " ADD"));
                    }
                    RewriteDefinition(defs[d]);
                    rebuilt.AddRange(defs[d]);
                }
                items.RemoveRange(i + 1, items.Count - i - 1);
                items.AddRange(rebuilt);
            }
            else if (IsWord(items[i], "ALTER") && IsWord(At(items, Next(items, i + 1)), "COLUMN"))
            {
                ((T)items[i]).Text = "MODIFY";
                List<N> def = items.GetRange(Next(items, i + 1) + 1, items.Count - Next(items, i + 1) - 1);
                items.RemoveRange(Next(items, i + 1) + 1, def.Count);
                RewriteDefinition(def);
                items.AddRange(def);
            }
        }

        /// <summary>A column definition (name type ...) or a table constraint.</summary>
        static void RewriteDefinition(List<N> def)
        {
            int i = Next(def, 0);
            if (i >= def.Count) return;
            if (IsWord(def[i], "CONSTRAINT"))
            {
                int nameIndex = Next(def, i + 1);
                int kind = Next(def, nameIndex + 1);
                if (kind < def.Count && IsWord(def[kind], "PRIMARY"))
                {
                    int cols = def.FindIndex(kind, x => x is G);
                    // MariaDB names every primary key PRIMARY: the index comment keeps the given name.
                    if (cols >= 0) def.Insert(cols + 1, new T(K.Word, " COMMENT '" + Name(def[nameIndex]).Replace("'", "''") + "'"));
                }
                return;
            }
            if (IsWord(def[i], "PRIMARY", "FOREIGN", "UNIQUE", "CHECK", "INDEX", "KEY")) return;
            int typeIndex = Next(def, i + 1);
            if (typeIndex >= def.Count) return;
            int sizeIndex = Next(def, typeIndex + 1);
            G size = sizeIndex < def.Count ? def[sizeIndex] as G : null;
            string type = Name(def[typeIndex]).ToLowerInvariant();
            bool max = size != null && Text(size.Items).Trim().Equals("max", StringComparison.OrdinalIgnoreCase);
            string mapped = MapColumnType(type, max, size != null);
            if (mapped != null)
            {
                def[typeIndex] = new T(K.Word, mapped);
                if (size != null && (max || mapped.Contains("("))) def.RemoveAt(sizeIndex);
            }
            else if (def[typeIndex] is T)
                def[typeIndex] = new T(K.Word, Name(def[typeIndex]));
            for (int j = typeIndex + 1; j < def.Count; j++)
            {
                if (IsWord(def[j], "IDENTITY"))
                {
                    def[j] = new T(K.Word, "AUTO_INCREMENT");
                    int k = Next(def, j + 1);
                    // The seed and increment in IDENTITY(seed, increment) are dropped, so
                    // numbering follows MariaDB's AUTO_INCREMENT settings rather than starting at
                    // the seed and stepping by the increment as SQL Server does. UNIQUE is added
                    // because MariaDB needs an AUTO_INCREMENT column to be a key.
                    if (k < def.Count && def[k] is G) def.RemoveAt(k);
                    if (!def.Any(x => IsWord(x, "PRIMARY"))) def.Add(new T(K.Word, " UNIQUE"));
                }
            }
        }

        static string MapColumnType(string type, bool max, bool sized)
        {
            switch (type)
            {
                case "bit": return "TINYINT(1)";
                case "text":
                case "ntext": return "LONGTEXT";
                case "varchar":
                case "nvarchar": return max ? "LONGTEXT" : null;
                case "image": return "LONGBLOB";
                case "varbinary": return max ? "LONGBLOB" : null;
                case "datetime":
                case "smalldatetime": return "DATETIME(3)";
                case "uniqueidentifier": return "CHAR(36) CHARACTER SET ascii";
                case "float": return "DOUBLE";
                case "real": return "FLOAT";
                case "decimal":
                case "numeric": return sized ? null : "DECIMAL(18,0)";
                case "money": return "DECIMAL(19,4)";
                case "sysname": return "NVARCHAR(128)";
            }
            return null;
        }
        #endregion

        #region Expressions
        static readonly Dictionary<string, string> DateParts = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            { "year", "YEAR" }, { "yy", "YEAR" }, { "yyyy", "YEAR" }, { "quarter", "QUARTER" }, { "qq", "QUARTER" },
            { "month", "MONTH" }, { "mm", "MONTH" }, { "m", "MONTH" }, { "day", "DAY" }, { "dd", "DAY" }, { "d", "DAY" },
            { "dayofyear", "DAY" }, { "week", "WEEK" }, { "wk", "WEEK" }, { "hour", "HOUR" }, { "hh", "HOUR" },
            { "minute", "MINUTE" }, { "mi", "MINUTE" }, { "n", "MINUTE" }, { "second", "SECOND" }, { "ss", "SECOND" }, { "s", "SECOND" }
        };

        static readonly Dictionary<string, string> DateStyles = new Dictionary<string, string>
        {
            { "101", "%m/%d/%Y" }, { "103", "%d/%m/%Y" }, { "108", "%H:%i:%s" }, { "111", "%Y/%m/%d" }, { "112", "%Y%m%d" }, { "120", "%Y-%m-%d %H:%i:%s" }
        };

        static void RewriteExpressions(List<N> items)
        {
            foreach (G g in items.OfType<G>())
                RewriteExpressions(g.Items);

            for (int i = 0; i < items.Count; i++)
            {
                T t = items[i] as T;
                if (t == null) continue;
                if (t.Kind == K.Str)
                {
                    t.Text = RewriteDateLiteral(t.Text);
                    continue;
                }
                if (t.Kind != K.Word) continue;
                int next = Next(items, i + 1);
                G args = next < items.Count ? items[next] as G : null;
                string word = t.Text.ToUpperInvariant();
                if (args == null) continue;
                // SQL Server's ISNULL gives the type of its first argument, so a longer
                // replacement text is cut to fit. IFNULL takes neither argument's type over the
                // other and cuts nothing.
                if (word == "ISNULL")
                    t.Text = "IFNULL";
                else if (word == "GETDATE")
                {
                    t.Text = "CURRENT_TIMESTAMP";
                    args.Items = Raw("3");
                }
                else if (word == "DATEADD")
                {
                    int u = Next(args.Items, 0);
                    string unit;
                    if (u < args.Items.Count && DateParts.TryGetValue(Name(args.Items[u]), out unit))
                    {
                        t.Text = "TIMESTAMPADD";
                        args.Items[u] = new T(K.Word, unit);
                    }
                }
                else if (word == "CONVERT")
                {
                    List<List<N>> parts = SplitCommas(args.Items);
                    if (parts.Count < 2) continue;
                    string type = Text(parts[0]).Trim();
                    string style = parts.Count > 2 ? Text(parts[2]).Trim() : null;
                    string format;
                    if (style != null && DateStyles.TryGetValue(style, out format) && Regex.IsMatch(type, "char", RegexOptions.IgnoreCase))
                    {
                        t.Text = "DATE_FORMAT";
                        args.Items = new List<N>(parts[1]);
                        args.Items.AddRange(Raw(", '" + format + "'"));
                    }
                    else
                    {
                        // A style not in DateStyles, or a style given with a non-character type,
                        // is dropped here, whereas SQL Server applies it. For example,
                        // CONVERT(varchar, d, 104) becomes CAST(d AS CHAR).
                        t.Text = "CAST";
                        args.Items = new List<N>(parts[1]);
                        args.Items.AddRange(Raw(" AS " + MapCastType(type)));
                    }
                }
                else if (word == "CAST")
                {
                    int asIndex = args.Items.FindLastIndex(x => IsWord(x, "AS"));
                    if (asIndex < 0) continue;
                    string type = Text(args.Items.GetRange(asIndex + 1, args.Items.Count - asIndex - 1)).Trim();
                    args.Items.RemoveRange(asIndex + 1, args.Items.Count - asIndex - 1);
                    args.Items.AddRange(Raw(" " + MapCastType(type)));
                }
            }

            RewriteConcatenation(items);
            RewriteSelects(items);
        }

        /// <summary>
        /// bitColumn = 'True' (or 'False', also with &lt;&gt; or !=) becomes bitColumn = 1 (0): SQL Server
        /// converts the string for a bit column, MariaDB would read 0.
        /// </summary>
        static void RewriteBitLiterals(List<N> items, ICollection<string> bitColumns)
        {
            for (int i = 0; i < items.Count; i++)
            {
                G g = items[i] as G;
                if (g != null) RewriteBitLiterals(g.Items, bitColumns);
                T t = items[i] as T;
                if (t == null || t.Kind != K.Str || !Regex.IsMatch(t.Text, "^'(true|false)'$", RegexOptions.IgnoreCase)) continue;
                int op = i - 1;
                while (op >= 0 && IsWs(items[op])) op--;
                int column = op - 1;
                while (column >= 0 && IsWs(items[column])) column--;
                if (column < 0 || !(IsSym(items[op], "=") || IsSym(items[op], "<>") || IsSym(items[op], "!="))) continue;
                T name = items[column] as T;
                if (name != null && (name.Kind == K.Word || name.Kind == K.Quoted) && bitColumns.Contains(Name(name)))
                    t.Text = t.Text.Equals("'true'", StringComparison.OrdinalIgnoreCase) ? "1" : "0";
            }
        }

        static string MapCastType(string type)
        {
            Match m = Regex.Match(type.Replace("[", "").Replace("]", ""), @"^\s*(\w+)\s*(\(\s*([^)]*)\))?\s*$");
            if (!m.Success) return type;
            string name = m.Groups[1].Value.ToLowerInvariant();
            string size = m.Groups[3].Value.Trim();
            switch (name)
            {
                case "int":
                case "integer": return "INT";
                case "bigint":
                case "smallint":
                // SIGNED is a 64-bit integer, so no range is enforced. SQL Server's CAST(70000 AS
                // smallint) fails with an overflow error, while this cast keeps 70000.
                case "tinyint": return "SIGNED";
                // SQL Server's cast to bit turns any nonzero value into 1. UNSIGNED keeps the
                // value, so CAST(5 AS bit) gives 5 here instead of 1.
                case "bit": return "UNSIGNED";
                case "varchar":
                case "nvarchar":
                case "char":
                case "nchar":
                case "text":
                case "ntext":
                // With no length given, SQL Server's CAST AS varchar keeps only 30 characters.
                // CAST AS CHAR with no length keeps the whole text.
                case "sysname": return size.Length == 0 || size.Equals("max", StringComparison.OrdinalIgnoreCase) ? "CHAR" : "CHAR(" + size + ")";
                case "datetime":
                case "smalldatetime": return "DATETIME(3)";
                case "date": return "DATE";
                case "float": return "DOUBLE";
                case "real": return "FLOAT";
                case "decimal":
                case "numeric": return size.Length == 0 ? "DECIMAL(18,0)" : "DECIMAL(" + size + ")";
                case "money": return "DECIMAL(19,4)";
            }
            return type;
        }

        /// <summary>
        /// The program writes dates as 'MM/dd/yyyy HH:mm:ss:fff' (CAccess.GetValidDateTimeString),
        /// short dates as 'M/d/yyyy'; SQL Server (DATEFORMAT mdy) reads them, MariaDB reads
        /// 'yyyy-MM-dd HH:mm:ss.fff' (and 'yyyy/MM/dd HH:mm:ss' as it is).
        /// </summary>
        static string RewriteDateLiteral(string literal)
        {
            string prefix = literal.StartsWith("'") ? "" : literal.Substring(0, 1);
            if (literal.Length < prefix.Length + 2 || !literal.EndsWith("'")) return literal;
            string value = Unquote(literal).Trim();
            if (value.Length < 8 || value.Length > 30 || !char.IsDigit(value[0])) return literal;
            Match m = Regex.Match(value, @"^(\d{1,2})/(\d{1,2})/(\d{4})" + TimePattern);
            int year, month, day;
            if (m.Success)
            {
                month = int.Parse(m.Groups[1].Value); day = int.Parse(m.Groups[2].Value); year = int.Parse(m.Groups[3].Value);
            }
            else
            {
                // MariaDB reads 'yyyy/M/d HH:mm:ss' itself, but not milliseconds after a colon.
                m = Regex.Match(value, @"^(\d{4})[/-](\d{1,2})[/-](\d{1,2})" + TimePattern);
                if (!m.Success || !value.EndsWith(":" + m.Groups[7].Value) || !m.Groups[7].Success) return literal;
                year = int.Parse(m.Groups[1].Value); month = int.Parse(m.Groups[2].Value); day = int.Parse(m.Groups[3].Value);
            }
            if (month < 1 || month > 12 || day < 1 || day > 31) return literal;
            int hour = m.Groups[4].Success ? int.Parse(m.Groups[4].Value) : 0;
            int minute = m.Groups[5].Success ? int.Parse(m.Groups[5].Value) : 0;
            int second = m.Groups[6].Success ? int.Parse(m.Groups[6].Value) : 0;
            string fraction = m.Groups[7].Success ? m.Groups[7].Value.PadRight(3, '0') : "000";
            string ampm = m.Groups[8].Value.ToUpperInvariant();
            string date = year.ToString("0000") + "-" + month.ToString("00") + "-" + day.ToString("00");
            if (!m.Groups[4].Success) return prefix + "'" + date + "'";
            if (ampm == "PM" && hour < 12) hour += 12;
            if (ampm == "AM" && hour == 12) hour = 0;
            return prefix + "'" + date + " " + hour.ToString("00") + ":" + minute.ToString("00") + ":" + second.ToString("00") + "." + fraction + "'";
        }

        const string TimePattern = @"(?:[ T](\d{1,2}):(\d{1,2})(?::(\d{1,2})(?:[:.](\d{1,3}))?)?\s*(AM|PM|am|pm)?)?$";

        static string Unquote(string literal)
        {
            int start = literal.IndexOf('\'');
            return literal.Substring(start + 1, literal.Length - start - 2).Replace("''", "'");
        }

        /// <summary>a + 'text' + b (SQL Server concatenates strings with +) becomes CONCAT(a, 'text', b).</summary>
        static void RewriteConcatenation(List<N> items)
        {
            for (int i = 0; i < items.Count; i++)
            {
                if (!IsSym(items[i], "+")) continue;
                // Operands around the + signs of this chain.
                int start = OperandStart(items, i);
                if (start < 0) continue;
                List<List<N>> operands = new List<List<N>> { items.GetRange(start, i - start) };
                int end = i;
                while (end < items.Count && IsSym(items[end], "+"))
                {
                    int opStart = Next(items, end + 1);
                    int opEnd = OperandEnd(items, opStart);
                    if (opEnd <= opStart) break;
                    operands.Add(items.GetRange(opStart, opEnd - opStart));
                    end = Next(items, opEnd);
                    if (end >= items.Count || !IsSym(items[end], "+")) { end = opEnd; break; }
                }
                // A chain is rewritten only when some operand is a lone string literal. For
                // example, a + b with two text columns stays as +, although SQL Server would join
                // them as text.
                bool hasString = operands.Any(o => o.Count(x => !IsWs(x)) == 1 && o.Any(x => x is T && ((T)x).Kind == K.Str));
                if (!hasString || operands.Count < 2) continue;
                List<N> args = new List<N>();
                for (int o = 0; o < operands.Count; o++)
                {
                    if (o > 0) args.Add(new T(K.Sym, ", "));
                    args.AddRange(operands[o]);
                }
                items.RemoveRange(start, end - start);
                items.Insert(start, new T(K.Word, "CONCAT"));
                items.Insert(start + 1, new G(args));
                i = start + 1;
            }
        }

        static int OperandStart(List<N> items, int plus)
        {
            int j = plus - 1;
            while (j >= 0 && IsWs(items[j])) j--;
            if (j < 0) return -1;
            int end = j;
            if (items[j] is G && j > 0 && items[j - 1] is T && ((T)items[j - 1]).Kind == K.Word) j--;
            while (j >= 2 && IsSym(items[j - 1], ".") && items[j - 2] is T) j -= 2;
            T t = items[j] as T;
            if (t != null && (t.Kind == K.Sym || t.Kind == K.Ws)) return -1;
            return j;
        }

        static int OperandEnd(List<N> items, int start)
        {
            if (start >= items.Count) return start;
            T t = items[start] as T;
            if (t != null && (t.Kind == K.Sym || t.Kind == K.Ws)) return start;
            int j = start + 1;
            if (t != null && t.Kind == K.Word && j < items.Count && items[j] is G) return j + 1;
            while (j + 1 < items.Count && IsSym(items[j], ".") && items[j + 1] is T) j += 2;
            return j;
        }

        /// <summary>SELECT [DISTINCT] TOP n ... becomes ... LIMIT n; "alias = expr" items become "expr AS alias".</summary>
        static void RewriteSelects(List<N> items)
        {
            // Only the first SELECT in this list is rewritten; SELECTs inside parentheses are
            // reached by the recursion in RewriteExpressions. A TOP, or an alias = expr item, in a
            // later SELECT of a UNION at the same level stays as written.
            int select = items.FindIndex(x => IsWord(x, "SELECT"));
            if (select < 0) return;
            int i = Next(items, select + 1);
            if (i < items.Count && IsWord(items[i], "DISTINCT", "ALL")) i = Next(items, i + 1);
            string limit = null;
            if (i < items.Count && IsWord(items[i], "TOP"))
            {
                int count = Next(items, i + 1);
                limit = Text(new List<N> { items[count] }).Trim('(', ')', ' ');
                items.RemoveRange(i, count + 1 - i);
            }
            int from = items.FindIndex(i, x => IsWord(x, "FROM", "UNION"));
            if (from < 0) from = items.Count;
            List<List<N>> columns = SplitCommas(items.GetRange(i, from - i));
            if (columns.Any(IsAliasAssignment))
            {
                List<N> rebuilt = new List<N>();
                for (int c = 0; c < columns.Count; c++)
                {
                    if (c > 0) rebuilt.Add(new T(K.Sym, ","));
                    List<N> column = columns[c];
                    if (IsAliasAssignment(column))
                    {
                        int a = Next(column, 0);
                        int eq = Next(column, a + 1);
                        rebuilt.Add(new T(K.Ws, " "));
                        rebuilt.AddRange(column.GetRange(eq + 1, column.Count - eq - 1));
                        rebuilt.Add(new T(K.Word, " AS [" + Name(column[a]) + "] "));
                    }
                    else
                        rebuilt.AddRange(column);
                }
                items.RemoveRange(i, from - i);
                items.InsertRange(i, rebuilt);
                from = items.FindIndex(i, x => IsWord(x, "FROM", "UNION"));
                if (from < 0) from = items.Count;
                columns = SplitCommas(items.GetRange(i, from - i));
            }
            RewriteOrderByAliases(items, columns);
            if (limit != null)
            {
                int union = items.FindIndex(i, x => IsWord(x, "UNION"));
                items.Insert(union < 0 ? items.Count : union, new T(K.Word, " LIMIT " + limit + " "));
            }
        }

        /// <summary>
        /// ORDER BY expr, where expr repeats a select item "expr AS alias", becomes ORDER BY alias:
        /// SQL Server takes the expression after a UNION, MariaDB only the result's column names.
        /// </summary>
        static void RewriteOrderByAliases(List<N> items, List<List<N>> columns)
        {
            int order = items.FindLastIndex(x => IsWord(x, "ORDER"));
            if (order < 0 || !IsWord(At(items, Next(items, order + 1)), "BY")) return;
            int by = Next(items, order + 1);
            Dictionary<string, string> aliases = new Dictionary<string, string>();
            foreach (List<N> column in columns)
            {
                List<N> parts = column.Where(x => !IsWs(x)).ToList();
                if (parts.Count > 2 && IsWord(parts[parts.Count - 2], "AS"))
                    aliases[Key(parts.Take(parts.Count - 2))] = "[" + Name(parts[parts.Count - 1]) + "]";
            }
            List<List<N>> keys = SplitCommas(items.GetRange(by + 1, items.Count - by - 1));
            List<N> rebuilt = new List<N>();
            for (int k = 0; k < keys.Count; k++)
            {
                if (k > 0) rebuilt.Add(new T(K.Sym, ","));
                List<N> parts = keys[k].Where(x => !IsWs(x)).ToList();
                bool desc = parts.Count > 1 && IsWord(parts[parts.Count - 1], "ASC", "DESC");
                string alias;
                if (aliases.TryGetValue(Key(desc ? parts.Take(parts.Count - 1) : parts), out alias))
                    rebuilt.Add(new T(K.Word, " " + alias + (desc ? " " + ((T)parts[parts.Count - 1]).Text : "") + " "));
                else
                    rebuilt.AddRange(keys[k]);
            }
            items.RemoveRange(by + 1, items.Count - by - 1);
            items.AddRange(rebuilt);
        }

        static string Key(IEnumerable<N> expression)
        {
            return Regex.Replace(Text(expression), @"\s+", "").ToUpperInvariant();
        }

        static bool IsAliasAssignment(List<N> column)
        {
            int a = Next(column, 0);
            if (a >= column.Count) return false;
            T t = column[a] as T;
            if (t == null || (t.Kind != K.Word && t.Kind != K.Quoted) || t.Text.StartsWith("@")) return false;
            int eq = Next(column, a + 1);
            return eq < column.Count && IsSym(column[eq], "=");
        }
        #endregion
    }
}
