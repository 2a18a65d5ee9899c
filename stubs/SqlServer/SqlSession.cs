// Part of the SQL Server stand-in: runs the T-SQL that the project's queries use on SQLite, after
// rewriting what SQLite does not take as it is (database prefixes, TOP, ISNULL, SCOPE_IDENTITY,
// string +, DATENAME, YEAR, DECLARE, SELECT @v =, IF ... BEGIN ... END ELSE BEGIN ... END).
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public sealed class StatementResult
{
    public string[] Names;
    public List<object[]> Rows = new List<object[]>();
    public int RecordsAffected;
}

public sealed class SqlSession : IDisposable
{
    private const RegexOptions Ignore = RegexOptions.IgnoreCase;
    private readonly SqliteConnection connection;

    public SqlSession(string connectionString)
    {
        connection = new SqliteConnection(connectionString);
        connection.Open();
        // The queries ask DATENAME only for MONTH.
        connection.CreateFunction("DATENAME", (string part, string value) => value == null ? null
            : DateTime.Parse(value, CultureInfo.InvariantCulture).ToString("MMMM", CultureInfo.InvariantCulture));
        connection.CreateFunction("YEAR", (string value) => value == null ? (int?)null
            : DateTime.Parse(value, CultureInfo.InvariantCulture).Year);
    }

    public void Dispose() => connection.Dispose();

    /// <summary>Runs a batch; the results of the statements that ran are in results, also when one throws.</summary>
    public void Execute(string sql, Dictionary<string, object> parameters, List<StatementResult> results)
    {
        RunBlock(sql, new Dictionary<string, object>(parameters, StringComparer.OrdinalIgnoreCase), results);
    }

    public void RunPlain(string sql)
    {
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        command.ExecuteNonQuery();
    }

    private void RunBlock(string sql, Dictionary<string, object> variables, List<StatementResult> results)
    {
        foreach (string statement in SplitStatements(sql))
        {
            string text = Regex.Replace(statement, @"^(\s*--[^\n]*)*", "").Trim();
            Match m;
            if (text.Length == 0)
                continue;
            if ((m = Regex.Match(text, @"^DECLARE\s+(@\w+)", Ignore)).Success)
            {
                // DECLARE sets the variable to null and ignores any initial value, so DECLARE @n
                // INT = 5 leaves @n null, where SQL Server gives it 5.
                variables[m.Groups[1].Value] = null;
            }
            else if (Regex.IsMatch(text, @"^IF\b", Ignore))
            {
                RunIf(text, variables, results);
            }
            else if ((m = Regex.Match(text, @"^SELECT\s+(TOP\s*\(?\s*\d+\s*\)?\s+)?(@\w+)\s*=", Ignore)).Success)
            {
                StatementResult result = Run("SELECT " + m.Groups[1].Value + text.Substring(m.Length), variables);
                // When several rows come back, the value from the first row is taken, whereas SQL
                // Server assigns the value from the last row.
                variables[m.Groups[2].Value] = result.Rows.Count > 0 ? result.Rows[0][0] : variables[m.Groups[2].Value];
            }
            else
            {
                results.Add(Run(text, variables));
            }
        }
    }

    private void RunIf(string text, Dictionary<string, object> variables, List<StatementResult> results)
    {
        List<Token> tokens = Tokens(text).ToList();
        // Only the IF ... BEGIN ... END form is handled. SQL Server also accepts a single
        // statement with no BEGIN, which gives no BEGIN token here and fails.
        int begin = tokens.FindIndex(t => t.Depth == 0 && t.Is("BEGIN"));
        int end = MatchingEnd(tokens, begin);
        string condition = text.Substring(2, tokens[begin].Start - 2);
        string body = text.Substring(tokens[begin].End, tokens[end].Start - tokens[begin].End);
        if (!Truth(condition, variables))
        {
            body = "";
            if (end + 2 < tokens.Count && tokens[end + 1].Is("ELSE") && tokens[end + 2].Is("BEGIN"))
            {
                int elseEnd = MatchingEnd(tokens, end + 2);
                body = text.Substring(tokens[end + 2].End, tokens[elseEnd].Start - tokens[end + 2].End);
            }
        }
        RunBlock(body, variables, results);
    }

    private bool Truth(string condition, Dictionary<string, object> variables)
    {
        StatementResult result = Run("SELECT CASE WHEN " + condition + " THEN 1 ELSE 0 END", variables);
        return Convert.ToInt64(result.Rows[0][0]) == 1;
    }

    private StatementResult Run(string text, Dictionary<string, object> variables)
    {
        string sql = Rewrite(text);
        using var command = connection.CreateCommand();
        command.CommandText = sql;
        foreach (Match parameter in Regex.Matches(sql, @"@\w+"))
        {
            if (!command.Parameters.Contains(parameter.Value))
            {
                variables.TryGetValue(parameter.Value, out object value);
                command.Parameters.AddWithValue(parameter.Value, value ?? DBNull.Value);
            }
        }
        var result = new StatementResult();
        using (SqliteDataReader reader = command.ExecuteReader())
        {
            result.Names = SelectListNames(sql, reader.FieldCount)
                ?? Enumerable.Range(0, reader.FieldCount).Select(reader.GetName).ToArray();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                reader.GetValues(row);
                result.Rows.Add(row);
            }
            result.RecordsAffected = reader.RecordsAffected;
        }
        return result;
    }

    /// <summary>Rewrites one T-SQL statement into SQLite's dialect.</summary>
    public static string Rewrite(string sql)
    {
        sql = Regex.Replace(sql, @"(?:\[?\w+\]?\.)?\[?dbo\]?\.", "", Ignore);
        sql = Regex.Replace(sql, @"\bISNULL\s*\(", "IFNULL(", Ignore);
        sql = Regex.Replace(sql, @"\bSCOPE_IDENTITY\s*\(\s*\)", "last_insert_rowid()", Ignore);
        sql = Regex.Replace(sql, @"\bNVARCHAR\s*\(\s*MAX\s*\)", "TEXT", Ignore);
        // The part is passed as a string to the DATENAME function registered in the constructor,
        // which ignores it and always gives the month name, whereas SQL Server returns the part
        // that was asked for.
        sql = Regex.Replace(sql, @"\bDATENAME\s*\(\s*(\w+)\s*,", "DATENAME('$1',", Ignore);
        sql = Regex.Replace(sql, @"\+(\s*')", "||$1");
        sql = Regex.Replace(sql, @"('\s*)\+", "$1||");
        sql = Regex.Replace(sql, @"(@\w+)\s*=\s*(\d+)\b", "CAST($1 AS NUMERIC) = $2");
        sql = Regex.Replace(sql, @"\w+\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", Ignore);
        // TOP becomes LIMIT only at the start of a statement, so a TOP in a subquery or after
        // DISTINCT reaches SQLite unchanged.
        Match top = Regex.Match(sql, @"^(\s*SELECT\s+)TOP\s*\(?\s*(\d+)\s*\)?\s+", Ignore);
        if (top.Success)
            sql = top.Groups[1].Value + sql.Substring(top.Length) + "\nLIMIT " + top.Groups[2].Value;
        return sql;
    }

    /// <summary>
    /// Names the columns as SQL Server does: the alias, else the column name as the query writes
    /// it. Null when the select list cannot be read so (then SQLite's names are used).
    /// </summary>
    private static string[] SelectListNames(string sql, int count)
    {
        List<Token> tokens = Tokens(sql).ToList();
        int select = tokens.FindIndex(t => t.Depth == 0 && t.Is("SELECT"));
        if (select < 0)
            return null;
        int from = tokens.FindIndex(select, t => t.Depth == 0 && t.Is("FROM"));
        int listEnd = from < 0 ? sql.Length : tokens[from].Start;
        var items = new List<string>();
        int itemStart = tokens[select].End;
        foreach (Token comma in tokens.Where(t => t.Depth == 0 && t.Text == "," && t.Start > itemStart && t.Start < listEnd))
        {
            items.Add(sql.Substring(itemStart, comma.Start - itemStart));
            itemStart = comma.End;
        }
        items.Add(sql.Substring(itemStart, listEnd - itemStart));
        if (items.Count != count)
            return null;
        var names = new string[count];
        for (int i = 0; i < count; i++)
        {
            string item = Regex.Replace(items[i], @"--[^\n]*", "").Trim();
            Match m = Regex.Match(item, @"\bAS\s+(\[[^\]]+\]|\w+)$", Ignore);
            if (!m.Success)
                m = Regex.Match(item, @"^(?:(?:\[[^\]]+\]|\w+)\s*\.\s*)*(\[[^\]]+\]|\w+)$");
            if (!m.Success)
                return null;
            names[i] = m.Groups[1].Value.Trim('[', ']');
        }
        return names;
    }

    private static IEnumerable<string> SplitStatements(string sql)
    {
        int start = 0;
        foreach (Token token in Tokens(sql))
        {
            if (token.Depth == 0 && token.Text == ";")
            {
                yield return sql.Substring(start, token.Start - start);
                start = token.End;
            }
        }
        yield return sql.Substring(start);
    }

    private static int MatchingEnd(List<Token> tokens, int begin)
    {
        int depth = tokens[begin].Depth;
        return tokens.FindIndex(begin + 1, t => t.Is("END") && t.Depth == depth);
    }

    private readonly record struct Token(int Start, int End, string Text, int Depth)
    {
        public bool Is(string word) => Text.Equals(word, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// The words and ( ) , ; of a batch, outside strings, brackets and comments, each with its
    /// depth in parentheses and BEGIN/CASE ... END blocks (an END carries the depth of its opener).
    /// </summary>
    private static IEnumerable<Token> Tokens(string sql)
    {
        int depth = 0;
        int i = 0;
        while (i < sql.Length)
        {
            char c = sql[i];
            if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                i = sql.IndexOf('\n', i) is int n && n >= 0 ? n : sql.Length;
            }
            else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
            {
                i = sql.IndexOf("*/", i + 2, StringComparison.Ordinal) is int n && n >= 0 ? n + 2 : sql.Length;
            }
            else if (c == '\'' || c == '[')
            {
                char close = c == '[' ? ']' : '\'';
                int n = sql.IndexOf(close, i + 1);
                while (close == '\'' && n >= 0 && n + 1 < sql.Length && sql[n + 1] == '\'')
                    n = sql.IndexOf(close, n + 2);
                i = n >= 0 ? n + 1 : sql.Length;
            }
            else if (char.IsLetter(c) || c == '_' || c == '@')
            {
                int start = i;
                while (i < sql.Length && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@'))
                    i++;
                string word = sql.Substring(start, i - start);
                if (word.Equals("END", StringComparison.OrdinalIgnoreCase))
                    depth--;
                yield return new Token(start, i, word, depth);
                if (word.Equals("BEGIN", StringComparison.OrdinalIgnoreCase) || word.Equals("CASE", StringComparison.OrdinalIgnoreCase))
                    depth++;
            }
            else
            {
                if (c == ')')
                    depth--;
                if (c == '(' || c == ')' || c == ',' || c == ';')
                    yield return new Token(i, i + 1, c.ToString(), depth);
                if (c == '(')
                    depth++;
                i++;
            }
        }
    }
}
