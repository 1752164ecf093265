// Stand-in for SQL Server, used because no SQL Server can be had here: T-SQL is cut into
// statements, rewritten for PostgreSQL by general rules, run there, and its rows written as TDS.
using System.Globalization;
using System.Text;
using Npgsql;
using NpgsqlTypes;

/// <summary>
/// Run cuts a batch into statements with Tokens and Statements, runs each through Execute and
/// writes its result or error. Execute handles USE, DECLARE, variable SET, assigning SELECT and
/// ALTER DATABASE ... SET ENABLE_BROKER or DISABLE_BROKER itself. Everything else goes through
/// ToPostgres, whose rewrites (Names, Apply, Selects, Casts) run in that order before Columns and
/// Row encode the rows. Variables live in the dictionary the caller passes, and UseDatabase keeps
/// the session's database and search_path together.
/// </summary>
class TSqlError(int number, string message, int severity = 16) : Exception(message)
{
    public int Number = number;
    public int Severity = severity;
}

enum K { Word, Quoted, Str, Num, Var, Punct }

class Tok(K kind, string text)
{
    public K Kind = kind;
    public string Text = text;
    public bool Alias;
    public string Lower => Kind == K.Word ? Text.ToLowerInvariant() : "";
    public bool Is(string p) => Kind == K.Punct && Text == p;
    public bool IsName => Kind is K.Word or K.Quoted;
}

partial class Session
{
    string database;

    /// <summary>Makes the named database (any case) the session's; returns its name, or null if there is none.</summary>
    string UseDatabase(string name)
    {
        using var cmd = new NpgsqlCommand("select set_config('search_path', format('%I, master, tsql, pg_catalog', lower(name)), false), " +
            "set_config('tsql.db', name, false) from master.databases where lower(name) = lower($1)", pg);
        cmd.Parameters.Add(new() { Value = name });
        using var r = cmd.ExecuteReader();
        return r.Read() ? database = r.GetString(1) : null;
    }

    /// <summary>Runs a batch, or sp_executesql's statement, stopping at the first error.</summary>
    void Run(string sql, Dictionary<string, Var> vars, bool rpc, W w)
    {
        string before = database;
        int done = rpc ? 0xFF : 0xFD;
        // Each statement runs as soon as it is cut, so statements before a syntax error have
        // already run and the batch stops at the first error. SQL Server compiles the whole batch
        // first and runs none of it on a syntax error, and after many run-time errors it goes on
        // with the next statement.
        foreach (var statement in TSql.Statements(TSql.Tokens(sql)))
        {
            long at = w.Length;
            try
            {
                Execute(statement, vars, w, done);
            }
            catch (Exception e) when (e is PostgresException or not NpgsqlException)
            {
                // a statement this stand-in cannot take apart is a syntax error
                var (number, severity, text) = e switch
                {
                    PostgresException p => (TSql.Number(p.SqlState), 16, p.MessageText),
                    TSqlError x => (x.Number, x.Severity, x.Message),
                    _ => (102, 15, "Incorrect syntax: " + e.Message),
                };
                w.Rewind(at);
                w.Message(0xAA, number, severity, text);
                w.Done(done, 3, 0, 0);
                break;
            }
        }
        if (!rpc)
        {
            w.EndBatch();
            return;
        }
        // USE inside sp_executesql lasts until it returns
        if (database != before)
        {
            w.EnvChange(1, before, database);
            UseDatabase(before);
        }
        w.U8(0x79); w.U32(0);
        w.Done(0xFE, 0, 0, 0);
    }

    void Execute(List<Tok> t, Dictionary<string, Var> vars, W w, int done)
    {
        string first = t[0].Lower;
        if (first == "use")
        {
            if (t.Count != 2 || !t[1].IsName) throw new TSqlError(102, "Incorrect syntax near 'USE'.", 15);
            if (t[1].Text == "") throw new TSqlError(1038, "An object or column name is missing or empty.", 15);
            string old = database;
            if (UseDatabase(t[1].Text) == null)
                throw new TSqlError(911, $"Database '{t[1].Text}' does not exist. Make sure that the name is entered correctly.");
            w.EnvChange(1, database, old);
            w.Message(0xAB, 5701, 0, $"Changed database context to '{database}'.");
            w.Done(done, 1, 0, 0);
        }
        else if (first == "declare")
        {
            for (int i = 1; i < t.Count; i++)
            {
                var name = t[i++];
                if (t[i].Lower == "as") i++;
                // Lengths and precisions are skipped and every text type becomes PostgreSQL text,
                // so a varchar(5) variable keeps a longer value whole, unlike SQL Server, which
                // truncates it on assignment.
                vars[name.Text.ToLowerInvariant()] = new Var(TSql.DbType(t[i++].Lower), null);
                if (i < t.Count && t[i].Is("(")) i = TSql.Skip(t, i);
                int end = TSql.Items(t, i)[0].B;
                if (i < end && t[i].Is("=")) Assign([new(K.Word, "select"), name, .. t[i..end]], vars);
                i = end;
            }
            w.Done(done, 1, 0, 0);
        }
        else if (first == "set" && t.Count > 2 && t[1].Kind == K.Var)
            w.Done(done, 0x11, 0xC1, Assign([new(K.Word, "select"), .. t[1..]], vars));
        else if (first == "set")
            w.Done(done, 1, 0, 0); // session options
        else if (first == "select" && t.Count > 2 && t[1].Kind == K.Var && t[2].Is("="))
            w.Done(done, 0x11, 0xC1, Assign(t, vars));
        else if (first == "alter" && t.Count >= 5 && t[1].Lower == "database" && t[3].Lower == "set" && t[4].Lower is "enable_broker" or "disable_broker")
        {
            using var cmd = new NpgsqlCommand("update master.databases set is_broker_enabled = $1 where lower(name) = lower($2)", pg);
            cmd.Parameters.Add(new() { Value = t[4].Lower == "enable_broker" });
            cmd.Parameters.Add(new() { Value = t[2].Text });
            if (cmd.ExecuteNonQuery() == 0)
                throw new TSqlError(5011, $"User does not have permission to alter database '{t[2].Text}', the database does not exist, " +
                    "or the database is not in a state that allows access checks.", 14);
            w.Done(done, 1, 0, 0);
        }
        else
        {
            using var cmd = Command(t, vars, out var names);
            using var r = cmd.ExecuteReader();
            if (r.FieldCount == 0)
            {
                w.Done(done, r.RecordsAffected >= 0 ? 0x11 : 1, 0xC5, Math.Max(0, r.RecordsAffected));
                return;
            }
            var types = Columns(w, r, names);
            long count = 0;
            for (; r.Read(); count++) Row(w, r, types);
            w.Done(done, 0x11, 0xC1, count);
        }
    }

    NpgsqlCommand Command(List<Tok> t, Dictionary<string, Var> vars, out Dictionary<string, string> names)
    {
        var cmd = new NpgsqlCommand(null, pg);
        cmd.CommandText = TSql.ToPostgres(t, vars, cmd.Parameters, out names);
        return cmd;
    }

    /// <summary>select @a = x, @b = y ...: each row read assigns, so the last one stays.</summary>
    long Assign(List<Tok> t, Dictionary<string, Var> vars)
    {
        var targets = new List<Var>();
        foreach (var (a, b) in TSql.Items(t, 1).AsEnumerable().Reverse())
        {
            if (b - a < 3 || t[a].Kind != K.Var || !t[a + 1].Is("="))
                throw new TSqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 15);
            targets.Insert(0, vars.GetValueOrDefault(t[a].Text.ToLowerInvariant()) ?? throw TSql.Undeclared(t[a]));
            t.RemoveRange(a, 2);
        }
        using var cmd = Command(t, vars, out _);
        using var r = cmd.ExecuteReader();
        long count = 0;
        for (; r.Read(); count++)
            for (int i = 0; i < targets.Count; i++)
                targets[i].Value = r.IsDBNull(i) ? null : r.GetValue(i);
        return count;
    }

    /// <summary>COLMETADATA: each column's TDS type and size; nvarchar(max) and varbinary(max) for text and bytes.</summary>
    static (int Type, int Size)[] Columns(W w, NpgsqlDataReader r, Dictionary<string, string> names)
    {
        var types = new (int, int)[r.FieldCount];
        w.U8(0x81); w.U16(r.FieldCount);
        for (int i = 0; i < r.FieldCount; i++)
        {
            // Every column is declared nullable and a single goes out as an 8-byte float. Decimal
            // and every other unlisted type go out as nvarchar(max) text, unlike SQL Server, which
            // sends each column's own type, size and nullability.
            var t = types[i] = Type.GetTypeCode(r.GetFieldType(i)) switch
            {
                TypeCode.Int16 => (0x26, 2),
                TypeCode.Int32 => (0x26, 4),
                TypeCode.Int64 => (0x26, 8),
                TypeCode.Boolean => (0x68, 1),
                TypeCode.Single or TypeCode.Double => (0x6D, 8),
                TypeCode.DateTime => (0x6F, 8),
                _ => r.GetFieldType(i) == typeof(Guid) ? (0x24, 16) : r.GetFieldType(i) == typeof(byte[]) ? (0xA5, 0xFFFF) : (0xE7, 0xFFFF),
            };
            w.U32(0); w.U16(1); // nullable
            w.U8(t.Item1);
            if (t.Item2 < 0xFFFF) w.U8(t.Item2);
            else w.U16(t.Item2);
            if (t.Item1 == 0xE7) w.Write(W.Collation);
            string name = r.GetName(i);
            w.BVar(names.GetValueOrDefault(name) ?? (name == "?column?" ? "" : name));
        }
        return types;
    }

    static void Row(W w, NpgsqlDataReader r, (int Type, int Size)[] types)
    {
        w.U8(0xD1);
        for (int i = 0; i < types.Length; i++)
        {
            var (type, size) = types[i];
            object v = r.IsDBNull(i) ? null : r.GetValue(i);
            if (size < 0xFFFF) w.U8(v == null ? 0 : size);
            if (v == null && size < 0xFFFF) continue;
            switch (type)
            {
                case 0x26: w.Write(BitConverter.GetBytes(Convert.ToInt64(v)), 0, size); break;
                case 0x68: w.U8((bool)v ? 1 : 0); break;
                case 0x6D: w.Write(BitConverter.GetBytes(Convert.ToDouble(v))); break;
                case 0x24: w.Write(((Guid)v).ToByteArray()); break;
                case 0x6F: // days since 1900 and 1/300 seconds
                    var d = (DateTime)v;
                    w.U32((d.Date - new DateTime(1900, 1, 1)).Days);
                    w.U32((long)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case 0xA5: w.Plp((byte[])v); break;
                default: w.Plp(v == null ? null : Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture))); break;
            }
        }
    }
}

/// <summary>T-SQL's tokens and the general rules that rewrite them for PostgreSQL.</summary>
static class TSql
{
    static readonly HashSet<string> Reserved = [.. ("from where group order having union except intersect into as and or not is in like " +
        "between case when then else end null select distinct top all on join inner left right full outer cross apply exists by " +
        "asc desc with option over set values limit lateral").Split(' ')];
    static readonly HashSet<string> ListEnd = [.. "from into where group having order union except intersect option limit".Split(' ')];
    static readonly HashSet<string> Texts = [.. "nvarchar varchar nchar char sysname ntext text".Split(' ')];
    static readonly Dictionary<string, string> Types = new()
    {
        ["bit"] = "boolean", ["uniqueidentifier"] = "uuid", ["datetime"] = "timestamp", ["datetime2"] = "timestamp",
        ["smalldatetime"] = "timestamp", ["tinyint"] = "smallint", ["varbinary"] = "bytea", ["binary"] = "bytea", ["float"] = "float8",
    };

    public static TSqlError Undeclared(Tok v) => new(137, $"Must declare the scalar variable \"{v.Text}\".", 15);

    /// <summary>
    /// SQLSTATEs not listed give 50000 instead of the number SQL Server would raise.
    /// </summary>
    public static int Number(string sqlState) => sqlState switch
    {
        "42703" => 207,  // invalid column name
        "42P01" => 208,  // invalid object name
        "42883" => 195,  // not a recognized function
        "42601" => 102,  // incorrect syntax
        "2200N" or "2200M" or "2200L" => 9400, // XML parsing
        "22P02" or "22007" or "22008" => 245,  // conversion failed
        _ => 50000,
    };

    public static NpgsqlDbType DbType(string type) => Texts.Contains(type) ? NpgsqlDbType.Text : (Types.GetValueOrDefault(type) ?? type) switch
    {
        "boolean" => NpgsqlDbType.Boolean,
        "uuid" => NpgsqlDbType.Uuid,
        "timestamp" => NpgsqlDbType.Timestamp,
        "smallint" => NpgsqlDbType.Smallint,
        "int" => NpgsqlDbType.Integer,
        "bigint" => NpgsqlDbType.Bigint,
        "bytea" => NpgsqlDbType.Bytea,
        "float8" => NpgsqlDbType.Double,
        "decimal" or "numeric" => NpgsqlDbType.Numeric,
        _ => NpgsqlDbType.Text,
    };

    public static List<Tok> Tokens(string s)
    {
        var r = new List<Tok>();
        char At(int i) => i < s.Length ? s[i] : '\0';
        for (int i = 0; i < s.Length;)
        {
            char c = s[i];
            int j = i + 1;
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && At(i + 1) == '-') { j = s.IndexOf('\n', i); i = j < 0 ? s.Length : j; continue; }
            if (c == '/' && At(i + 1) == '*') { j = s.IndexOf("*/", i + 2); i = j < 0 ? s.Length : j + 2; continue; }
            if (c is '[' or '"' or '\'' || c is 'N' or 'n' && At(i + 1) == '\'')
            {
                if (c is 'N' or 'n') c = s[++i];
                char close = c == '[' ? ']' : c;
                var b = new StringBuilder();
                for (i++; i < s.Length; i++)
                {
                    if (s[i] == close && At(i + 1) != close) { i++; break; }
                    if (s[i] == close) i++;
                    b.Append(s[i]);
                }
                r.Add(new(c == '\'' ? K.Str : K.Quoted, b.ToString()));
                continue;
            }
            K kind = K.Punct;
            if (char.IsDigit(c) || c == '.' && char.IsDigit(At(i + 1)))
            {
                kind = K.Num;
                while (char.IsLetterOrDigit(At(j)) || At(j) == '.') j++;
            }
            else if (char.IsLetter(c) || c is '_' or '@' or '#')
            {
                kind = c == '@' ? K.Var : K.Word;
                while (char.IsLetterOrDigit(At(j)) || At(j) is '_' or '@' or '#' or '$') j++;
            }
            else if (c is '<' or '>' or '!' && At(j) is '=' or '>') j++;
            r.Add(new(kind, s[i..j]));
            i = j;
        }
        return r;
    }

    /// <summary>Cuts at ; before DECLARE, USE, ALTER and a SELECT that starts a statement, and after USE's name.</summary>
    public static List<List<Tok>> Statements(List<Tok> t)
    {
        var r = new List<List<Tok>> { new() };
        int depth = 0;
        foreach (var x in t)
        {
            var cur = r[^1];
            if (depth == 0 && cur.Count > 0 && (x.Lower is "declare" or "use" or "alter" || cur.Count == 2 && cur[0].Lower == "use"
                || x.Lower == "select" && cur[0].Lower is not ("insert" or "with") && cur[^1].Lower is not ("union" or "all" or "except" or "intersect")))
                r.Add(cur = []);
            if (x.Is("(")) depth++;
            if (x.Is(")")) depth--;
            if (depth == 0 && x.Is(";")) r.Add([]);
            else cur.Add(x);
        }
        return r.Where(s => s.Count > 0).ToList();
    }

    /// <summary>The index past one token, or past a parenthesized group.</summary>
    public static int Skip(List<Tok> t, int j)
    {
        if (!t[j].Is("(")) return j + 1;
        for (int d = 0; j < t.Count; j++)
        {
            if (t[j].Is("(")) d++;
            else if (t[j].Is(")") && --d == 0) return j + 1;
        }
        return j;
    }

    /// <summary>The comma-separated items of a list that starts at j, up to its clause's end.</summary>
    public static List<(int A, int B)> Items(List<Tok> t, int j)
    {
        var r = new List<(int, int)>();
        int a = j;
        for (int d = 0; j < t.Count; j++)
        {
            if (t[j].Is("(")) d++;
            else if (t[j].Is(")") && --d < 0) break;
            else if (d == 0 && t[j].Is(",")) { r.Add((a, j)); a = j + 1; }
            else if (d == 0 && ListEnd.Contains(t[j].Lower)) break;
        }
        r.Add((a, j));
        return r;
    }

    public static string ToPostgres(List<Tok> t, Dictionary<string, Var> vars, NpgsqlParameterCollection ps, out Dictionary<string, string> names)
    {
        Names(t);
        Apply(t);
        Selects(t);
        Casts(t);
        var sql = new StringBuilder();
        var index = new Dictionary<string, int>();
        var aliases = new Dictionary<string, string>();
        names = new();
        for (int i = 0; i < t.Count; i++)
        {
            var x = t[i];
            string name = x.Text.ToLowerInvariant();
            if (i > 0 && !x.Is(".") && !t[i - 1].Is(".")) sql.Append(' ');
            if (x.Kind == K.Var && !index.ContainsKey(name))
            {
                var v = vars.GetValueOrDefault(name) ?? throw Undeclared(x);
                object value = v.Type == NpgsqlDbType.Text && v.Value is not (null or string) ? Convert.ToString(v.Value, CultureInfo.InvariantCulture) : v.Value;
                ps.Add(new NpgsqlParameter { NpgsqlDbType = v.Type, Value = value ?? DBNull.Value });
                index[name] = ps.Count;
            }
            if (x.Alias && Encoding.UTF8.GetByteCount(x.Text) > 63)
            {
                // longer than PostgreSQL's names: a short one stands in and the column gets its own back
                if (!aliases.TryGetValue(x.Text, out var alias)) names[alias = aliases[x.Text] = "c" + aliases.Count] = x.Text;
                sql.Append(alias);
                continue;
            }
            sql.Append(x.Kind switch
            {
                _ when x.Alias => Quote(x.Text),
                K.Var => "$" + index[name],
                K.Str => "'" + x.Text.Replace("'", "''") + "'",
                K.Quoted => Quote(name),
                _ => x.Text,
            });
        }
        return sql.ToString();
    }

    static string Quote(string s) => "\"" + s.Replace("\"", "\"\"") + "\"";

    static Tok Word(string s) => new(K.Word, s);

    /// <summary>
    /// sys.x and information_schema.x: the current database's x, else master's (search_path);
    /// db.sys.x: that database's x; [schema].[object] after FROM or JOIN: the table "schema.object".
    /// </summary>
    static void Names(List<Tok> t)
    {
        for (int i = 0; i < t.Count; i++)
        {
            if (!t[i].IsName) continue;
            int n = 1;
            while (i + 2 * n < t.Count && t[i + 2 * n - 1].Is(".") && t[i + 2 * n].IsName) n++;
            var p = Enumerable.Range(0, n).Select(k => t[i + 2 * k]).ToList();
            bool Catalog(int k) => p[k].Text.ToLowerInvariant() is "sys" or "information_schema";
            bool table = i > 0 && t[i - 1].Lower is "from" or "join" && !(i + 2 * n - 1 < t.Count && t[i + 2 * n - 1].Is("("));
            List<Tok> to = n == 3 && Catalog(1) ? [new(K.Quoted, p[0].Text), new(K.Punct, "."), p[2]]
                : n == 3 ? [new(K.Quoted, p[0].Text), new(K.Punct, "."), new(K.Quoted, p[1].Text + "." + p[2].Text)]
                : n == 2 && Catalog(0) ? [p[1]]
                : n == 2 && table ? [new(K.Quoted, p[0].Text + "." + p[1].Text)]
                : null;
            if (to != null)
            {
                t.RemoveRange(i, 2 * n - 1);
                t.InsertRange(i, to);
            }
            i += (to?.Count ?? 2 * n - 1) - 1;
        }
    }

    /// <summary>OUTER APPLY: LEFT JOIN [LATERAL] ... ON true; CROSS APPLY: CROSS JOIN [LATERAL].</summary>
    static void Apply(List<Tok> t)
    {
        for (int i = 0; i + 2 < t.Count; i++)
        {
            if (t[i].Lower is not ("outer" or "cross") || t[i + 1].Lower != "apply") continue;
            bool outer = t[i].Lower == "outer", lateral = t[i + 2].Is("(");
            t[i] = Word(outer ? "left" : "cross");
            t[i + 1] = Word("join");
            int j = Skip(t, i + 2);
            if (j < t.Count && t[j].Is("(")) { lateral = true; j = Skip(t, j); }
            if (j < t.Count && t[j].Lower == "as") j++;
            if (j < t.Count && t[j].IsName && !Reserved.Contains(t[j].Lower)) j++;
            if (outer) t.InsertRange(j, [Word("on"), Word("true")]);
            if (lateral) t.Insert(i + 2, Word("lateral"));
        }
    }

    /// <summary>
    /// TOP n becomes LIMIT n; select-list aliases ([x], 'x', AS x) keep their case, and so does a
    /// bare column's name, as SQL Server sends them.
    /// </summary>
    static void Selects(List<Tok> t)
    {
        for (int s = 0; s < t.Count; s++)
        {
            if (t[s].Lower != "select") continue;
            int j = s + 1;
            while (j < t.Count && t[j].Lower is "distinct" or "all") j++;
            if (j + 1 < t.Count && t[j].Lower == "top")
            {
                int k = Skip(t, j + 1);
                var n = t.GetRange(j + 1, k - j - 1);
                t.RemoveRange(j, k - j);
                int end = j;
                for (int d = 0; end < t.Count && !(t[end].Is(")") && --d < 0); end++)
                    if (t[end].Is("(")) d++;
                t.InsertRange(end, [Word("limit"), .. n]);
            }
            foreach (var (a, b) in Items(t, j).AsEnumerable().Reverse())
            {
                if (b - a < 1) continue;
                var last = t[b - 1];
                bool name = last.Kind is K.Quoted or K.Str || last.Kind == K.Word && !Reserved.Contains(last.Lower);
                if (b - a >= 2 && t[b - 2].Lower == "as")
                    last.Alias = true;
                else if (b - a >= 2 && name && EndsExpression(t[b - 2]))
                {
                    last.Alias = true;
                    t.Insert(b - 1, Word("as"));
                }
                else if (name && last.Kind != K.Str && Enumerable.Range(a, b - a).All(k => (k - a) % 2 == 0 ? t[k].IsName : t[k].Is(".")))
                    t.InsertRange(b, [Word("as"), new(K.Quoted, last.Text) { Alias = true }]);
            }
        }
    }

    static bool EndsExpression(Tok x) => x.Kind is K.Quoted or K.Str or K.Num or K.Var || x.Is(")")
        || x.Kind == K.Word && (!Reserved.Contains(x.Lower) || x.Lower is "end" or "null");

    /// <summary>cast(x as xml) and cast(x as nvarchar(...)) call cast_xml and cast_nvarchar; other types get PostgreSQL's names.</summary>
    static void Casts(List<Tok> t)
    {
        for (int i = 0; i + 1 < t.Count; i++)
        {
            if (t[i].Lower != "cast" || !t[i + 1].Is("(")) continue;
            int end = Skip(t, i + 1) - 1, at = -1;
            for (int j = i + 2, d = 0; j < end; j++)
            {
                if (t[j].Is("(")) d++;
                else if (t[j].Is(")")) d--;
                else if (d == 0 && t[j].Lower == "as") at = j;
            }
            if (at < 0 || at + 1 >= end) continue;
            string type = t[at + 1].Lower;
            if (type == "xml" || Texts.Contains(type))
            {
                t.RemoveRange(at, end - at);
                t[i] = Word(type == "xml" ? "cast_xml" : "cast_nvarchar");
            }
            else if (Types.TryGetValue(type, out var pgType))
            {
                t.RemoveRange(at + 1, end - at - 1);
                t.Insert(at + 1, Word(pgType));
            }
        }
    }
}
