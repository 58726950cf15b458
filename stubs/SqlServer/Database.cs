// ZASTĘPNIK (stand-in) serwera SQL Server, część druga: wykonuje T-SQL projektu w SQLite,
// tłumacząc tylko to, czego projekt używa: TOP n, + na tekstach, N'...', GETDATE(),
// SCOPE_IDENTITY() z aliasem ID=wyrażenie, IF [NOT] EXISTS(...) ... ELSE ...,
// fn_listextendedproperty i sp_addextendedproperty, CREATE TABLE z IDENTITY i typami T-SQL.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    class Column
    {
        public string Name;
        public byte Type;
        public int Size;
        public byte Precision, Scale;
        public bool Identity;
    }

    class Result
    {
        public List<Column> Columns;
        public List<object[]> Rows = new List<object[]>();
        public byte CurCmd;
        public long Count;
    }

    class StatementException : Exception
    {
        public List<Result> Done;
        public StatementException(string message, List<Result> done) : base(message) { Done = done; }
    }

    class Database
    {
        const byte CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        /// <summary>
        /// All tables and rows live in an in-memory SQLite database, so they disappear when the
        /// process ends, whereas SQL Server keeps them on disk.
        /// </summary>
        readonly SqliteConnection conn = new SqliteConnection("Data Source=:memory:");
        readonly HashSet<string> identity = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly object sync = new object();

        public Database()
        {
            conn.Open();
            NonQuery("CREATE TABLE __extprops (name TEXT PRIMARY KEY, value nvarchar(7500))", null);
        }

        /// <summary>
        /// Skrypt T-SQL: wsady rozdzielone wierszami GO.
        /// </summary>
        public void RunScript(string script)
        {
            foreach (string batch in Regex.Split(script, @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                Execute(batch, new Dictionary<string, object>());
        }

        public List<Result> Execute(string sql, Dictionary<string, object> pars)
        {
            List<Result> results = new List<Result>();
            lock (sync)
            {
                // komentarze -- usuwane poza literałami
                sql = Regex.Replace(sql, @"('(?:[^']|'')*')|--[^\n]*", m => m.Groups[1].Success ? m.Value : "");
                foreach (string statement in Split(sql, (t, i) => t[i] == ';' ? 1 : 0).Where(p => p.Trim().Length > 0))
                {
                    try { Statement(statement, pars, results); }
                    catch (Exception ex) when (!(ex is StatementException)) { throw new StatementException(ex.Message, results); }
                }
            }
            return results;
        }

        void Statement(string s, Dictionary<string, object> pars, List<Result> results)
        {
            s = s.Trim();
            string keyword = Regex.Match(s, @"^\w+").Value.ToUpperInvariant();
            // SET and USE statements are skipped without any effect, whereas SQL Server applies
            // the session option or switches the current database.
            if (keyword == "" || keyword == "SET" || keyword == "USE")
                return;
            if (keyword == "IF")
            {
                Match m = Regex.Match(s, @"^IF\s+(NOT\s+)?EXISTS\s*\(", RegexOptions.IgnoreCase);
                // Only IF [NOT] EXISTS (...) is understood, and any other IF condition raises an
                // error here, where SQL Server accepts any Boolean expression.
                if (!m.Success)
                    throw new Exception("Nieobsługiwana instrukcja IF");
                int close = Matching(s, m.Length - 1);
                string inner = s.Substring(m.Length, close - m.Length);
                List<string> branches = Split(s.Substring(close + 1), (t, i) => (i == 0 || !char.IsLetterOrDigit(t[i - 1])) && Regex.IsMatch(t.Substring(i), @"^ELSE\b", RegexOptions.IgnoreCase) ? 4 : 0);
                bool exists = Convert.ToInt64(Scalar("SELECT EXISTS(" + Translate(inner) + ")", pars)) != 0;
                if (m.Groups[1].Success) exists = !exists;
                string branch = exists ? branches[0] : (branches.Count > 1 ? branches[1] : string.Empty);
                Statement(branch, pars, results);
                return;
            }
            if ((keyword == "EXEC" || keyword == "EXECUTE") && s.IndexOf("sp_addextendedproperty", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                List<string> literals = Regex.Matches(s, @"N?'((?:[^']|'')*)'").Cast<Match>().Select(x => x.Groups[1].Value.Replace("''", "'")).ToList();
                // The first two literals become the name and value in one table keyed by name
                // alone. The level arguments that SQL Server uses to attach a property to an
                // object are ignored. An existing name is replaced, where sp_addextendedproperty
                // in SQL Server reports that the property already exists.
                NonQuery("INSERT OR REPLACE INTO __extprops (name, value) VALUES (@n, @v)", new Dictionary<string, object> { { "@n", literals[0] }, { "@v", literals[1] } });
                results.Add(new Result());
                return;
            }
            if (keyword == "CREATE")
                foreach (Match id in Regex.Matches(s, @"\[?(\w+)\]?\s+int\s+IDENTITY", RegexOptions.IgnoreCase))
                    identity.Add(id.Groups[1].Value);

            string sql = Translate(s);
            if (keyword == "SELECT")
                results.Add(Query(sql, pars));
            else
            {
                int count = NonQuery(sql, pars);
                byte cmd = keyword == "INSERT" ? CmdInsert : keyword == "UPDATE" ? CmdUpdate : keyword == "DELETE" ? CmdDelete : (byte)0;
                results.Add(new Result { CurCmd = cmd, Count = cmd == 0 ? 0 : count });
            }
        }

        /// <summary>
        /// Tłumaczy jedną instrukcję T-SQL na SQLite; literały tekstowe zostają bez zmian.
        /// </summary>
        static string Translate(string s)
        {
            int top = -1;
            Match m = Regex.Match(s, @"^\s*SELECT\s+TOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
            if (m.Success)
            {
                top = int.Parse(m.Groups[1].Value);
                s = "SELECT " + s.Substring(m.Length);
            }
            StringBuilder sb = new StringBuilder();
            foreach (Match part in Regex.Matches(s, @"'(?:[^']|'')*'|[^']+"))
            {
                string p = part.Value;
                if (p.StartsWith("'"))
                {
                    if (sb.Length > 0 && sb[sb.Length - 1] == 'N' && (sb.Length == 1 || !char.IsLetterOrDigit(sb[sb.Length - 2]) && sb[sb.Length - 2] != '_'))
                        sb.Length--;
                    sb.Append(p);
                    continue;
                }
                // Every + outside string literals becomes SQLite's || text concatenation, whereas
                // SQL Server adds the operands when both are numbers.
                p = p.Replace("+", "||");
                p = Regex.Replace(p, @"GETDATE\(\)", "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\b(\w+)\s*=\s*SCOPE_IDENTITY\(\)", "last_insert_rowid() AS $1", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"SCOPE_IDENTITY\(\)", "last_insert_rowid()", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"fn_listextendedproperty\s*\([^)]*\)", "__extprops", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\bint\s+IDENTITY\s*\(\s*\d+\s*,\s*\d+\s*\)(\s+NOT\s+NULL)?(\s+PRIMARY\s+KEY)?", "INTEGER PRIMARY KEY AUTOINCREMENT", RegexOptions.IgnoreCase);
                p = Regex.Replace(p, @"\(\s*max\s*\)", "(-1)", RegexOptions.IgnoreCase);
                // The dbo. prefix is dropped because every table sits in SQLite's single main
                // schema rather than in a SQL Server schema.
                p = Regex.Replace(p, @"\bdbo\.", "", RegexOptions.IgnoreCase);
                sb.Append(p);
            }
            if (top >= 0)
                sb.Append(" LIMIT ").Append(top);
            return sb.ToString();
        }

        SqliteCommand Command(string sql, Dictionary<string, object> pars)
        {
            SqliteCommand cmd = new SqliteCommand(sql, conn);
            if (pars != null)
                foreach (var p in pars)
                    if (Regex.IsMatch(sql, Regex.Escape(p.Key) + @"\b", RegexOptions.IgnoreCase))
                        cmd.Parameters.Add(new SqliteParameter(p.Key, p.Value ?? DBNull.Value));
            return cmd;
        }

        int NonQuery(string sql, Dictionary<string, object> pars)
        {
            using (SqliteCommand cmd = Command(sql, pars))
                return cmd.ExecuteNonQuery();
        }

        object Scalar(string sql, Dictionary<string, object> pars)
        {
            using (SqliteCommand cmd = Command(sql, pars))
                return cmd.ExecuteScalar();
        }

        Result Query(string sql, Dictionary<string, object> pars)
        {
            Result r = new Result { CurCmd = CmdSelect, Columns = new List<Column>() };
            using (SqliteCommand cmd = Command(sql, pars))
            using (SqliteDataReader reader = cmd.ExecuteReader())
            {
                string[] declared = new string[reader.FieldCount];
                while (reader.Read())
                {
                    object[] row = new object[reader.FieldCount];
                    for (int i = 0; i < row.Length; i++)
                    {
                        try { row[i] = reader.GetValue(i); }
                        catch (FormatException) { row[i] = reader.GetString(i); }
                        if (declared[i] == null) declared[i] = reader.GetDataTypeName(i);
                    }
                    r.Rows.Add(row);
                }
                for (int i = 0; i < reader.FieldCount; i++)
                {
                    if (declared[i] == null) declared[i] = reader.GetDataTypeName(i);
                    Column c = ColumnFor(declared[i], r.Rows.Select(x => x[i]).Where(x => x != null && !(x is DBNull)).ToList());
                    c.Name = reader.GetName(i);
                    c.Identity = c.Type == 0x26 && identity.Contains(c.Name) && Regex.IsMatch(declared[i] ?? "", "^integer$", RegexOptions.IgnoreCase);
                    r.Columns.Add(c);
                }
            }
            r.Count = r.Rows.Count;
            return r;
        }

        /// <summary>
        /// Typ kolumny w TDS z zadeklarowanego typu T-SQL; bez deklaracji - z wartości.
        /// </summary>
        static Column ColumnFor(string declared, List<object> values)
        {
            string d = (declared ?? string.Empty).ToLowerInvariant().Replace(" ", "");
            Match len = Regex.Match(d, @"\((-?\d+)(?:,(\d+))?\)");
            int n = len.Success ? int.Parse(len.Groups[1].Value) : 0;
            bool big = values.Any(v => v is long && ((long)v > int.MaxValue || (long)v < int.MinValue));
            if (Regex.IsMatch(d, @"^(bigint|int|integer|smallint|tinyint)\b") && !values.Any(v => v is string))
                return new Column { Type = 0x26, Size = d.StartsWith("bigint") || big ? 8 : d.StartsWith("smallint") ? 2 : d.StartsWith("tinyint") ? 1 : 4 };
            if (d.StartsWith("bit")) return new Column { Type = 0x68, Size = 1 };
            if (d.StartsWith("date") || d.StartsWith("smalldatetime")) return new Column { Type = 0x6F, Size = 8 };
            if (d.StartsWith("decimal") || d.StartsWith("numeric") || d.StartsWith("money"))
            {
                byte p = (byte)(len.Success ? n : d.StartsWith("money") ? 19 : 18), s = (byte)(len.Groups[2].Success ? int.Parse(len.Groups[2].Value) : d.StartsWith("money") ? 4 : 0);
                return new Column { Type = 0x6A, Precision = p, Scale = s, Size = p <= 9 ? 5 : p <= 19 ? 9 : p <= 28 ? 13 : 17 };
            }
            if (d.StartsWith("float") || d.StartsWith("real") || d.StartsWith("double")) return new Column { Type = 0x6D, Size = 8 };
            if (d.StartsWith("varchar") || d.StartsWith("char"))
                return n > 0 && n <= 8000 ? new Column { Type = 0xA7, Size = n } : new Column { Type = 0xE7, Size = 0xFFFF };
            if (d.StartsWith("nvarchar") || d.StartsWith("nchar") || d.StartsWith("ntext") || d.StartsWith("text") || d.StartsWith("sysname"))
                return n > 0 && n <= 4000 ? new Column { Type = 0xE7, Size = n * 2 } : new Column { Type = 0xE7, Size = 0xFFFF };
            // wyrażenie bez zadeklarowanego typu
            if (values.Count > 0 && values.All(v => v is long || v is int))
                return new Column { Type = 0x26, Size = big ? 8 : 4 };
            if (values.Count > 0 && values.All(v => v is long || v is int || v is double))
                return new Column { Type = 0x6D, Size = 8 };
            if (values.Count > 0 && values.All(v => v is DateTime))
                return new Column { Type = 0x6F, Size = 8 };
            return new Column { Type = 0xE7, Size = 0xFFFF };
        }

        public static string FormatDate(DateTime dt)
        {
            return dt.ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }

        public static bool TryDate(object v, out DateTime dt)
        {
            if (v is DateTime) { dt = (DateTime)v; return true; }
            return DateTime.TryParse(Convert.ToString(v, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture, DateTimeStyles.None, out dt);
        }

        /// <summary>
        /// Dzieli tekst w miejscach separatora (jego długość daje funkcja) poza literałami i nawiasami.
        /// </summary>
        static List<string> Split(string sql, Func<string, int, int> separator)
        {
            List<string> parts = new List<string>();
            int depth = 0, start = 0, length;
            bool quoted = false;
            for (int i = 0; i < sql.Length; i++)
            {
                char c = sql[i];
                if (c == '\'') quoted = !quoted;
                else if (!quoted && c == '(') depth++;
                else if (!quoted && c == ')') depth--;
                else if (!quoted && depth == 0 && (length = separator(sql, i)) > 0)
                {
                    parts.Add(sql.Substring(start, i - start));
                    start = i + length;
                    i += length - 1;
                }
            }
            parts.Add(sql.Substring(start));
            return parts;
        }

        static int Matching(string s, int open)
        {
            int depth = 0;
            bool quoted = false;
            for (int i = open; i < s.Length; i++)
            {
                if (s[i] == '\'') quoted = !quoted;
                else if (!quoted && s[i] == '(') depth++;
                else if (!quoted && s[i] == ')' && --depth == 0) return i;
            }
            throw new Exception("Brak nawiasu zamykającego");
        }
    }
}
