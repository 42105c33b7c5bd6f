/*
 * Runs T-SQL batches against one SQLite file per database. Open creates the file from an init
 * script when it is missing. Run splits a batch into statements, and Exec walks IF and block
 * statements down to single statements. Statement translates each one to SQLite and reports its
 * rows or counts to an ISink. Query binds sp_executesql parameters and gives each result column a
 * SQL Server type.
 */
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStub;

enum SqlType { Int, BigInt, Bit, Float, Decimal, Money, DateTime, NVarChar, VarBinary }

sealed class Column
{
    public string Name;
    public SqlType Type;
    public byte Precision = 18, Scale;
}

sealed class ResultSet
{
    public List<Column> Cols = new();
    public List<object[]> Rows = new();
}

/// <summary>Where a batch's outcomes go, in order: result sets and row counts (count -1: none).</summary>
interface ISink
{
    void Rows(ResultSet r);
    void Done(long count, ushort command);
}

/// <summary>A parameter of sp_executesql: its value as .NET gives it and its T-SQL type.</summary>
record Param(object Value, string Type);

/// <summary>One database: the SQLite file DIR/name.sqlite, opened for one client connection.</summary>
sealed class Database : IDisposable
{
    static readonly object CreateLock = new();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

    public readonly string Name;
    readonly string dir;
    readonly SqliteConnection conn;
    readonly sqlite3 db;
    Dictionary<string, Table> schema;
    long schemaVersion;
    Dictionary<string, Param> pars;

    Database(string dir, string name)
    {
        this.dir = dir;
        Name = name;
        conn = new SqliteConnection("Data Source=" + Path.Combine(dir, name + ".sqlite") + ";Pooling=False");
        conn.Open();
        db = conn.Handle;
        foreach (var p in new[] { "PRAGMA journal_mode = WAL", "PRAGMA busy_timeout = 15000", "PRAGMA synchronous = NORMAL",
            "CREATE TABLE IF NOT EXISTS _stub_viewcols (view TEXT COLLATE NOCASE, col TEXT COLLATE NOCASE, type TEXT)" })
            Query(p);
        Functions();
    }

    public void Dispose() => conn.Dispose();

    /// <summary>Opens the database; a new one is made by running the init script, batch by batch (split on GO).</summary>
    public static Database Open(string dir, string name, string init)
    {
        // A missing database is created here from the init script, unlike SQL Server, which fails
        // the login for a database that does not exist. Names are limited to word characters,
        // hyphen and space.
        if (!Regex.IsMatch(name, @"^[\w\- ]+$")) throw new SqlError("Cannot open database \"" + name + "\" requested by the login. The login failed.", 4060);
        lock (CreateLock)
        {
            string file = Path.Combine(dir, name + ".sqlite");
            bool isNew = !File.Exists(file);
            var d = new Database(dir, name);
            if (!isNew) return d;
            string b = "";
            try
            {
                foreach (var batch in Regex.Split(File.ReadAllText(init), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    d.Run(b = batch, new(), new NoSink());
            }
            catch (Exception e)
            {
                d.Dispose();
                foreach (var f in new[] { file, file + "-wal", file + "-shm" }) File.Delete(f);
                throw new SqlError("Database \"" + name + "\" could not be created: " + init + " failed: " + e.Message + " in: " + b.Trim(), 4060);
            }
            Console.WriteLine("created database " + name + " from " + init);
            return d;
        }
    }

    sealed class NoSink : ISink
    {
        public void Rows(ResultSet r) { }
        public void Done(long count, ushort command) { }
    }

    Dictionary<string, Table> Schema => schema ??= LoadSchema();

    Dictionary<string, Table> LoadSchema()
    {
        var s = new Dictionary<string, Table>(StringComparer.OrdinalIgnoreCase);
        foreach (var r in Query("SELECT name, type FROM sqlite_master WHERE type IN ('table', 'view') AND name NOT LIKE 'sqlite%'").Rows)
        {
            var t = new Table { Name = (string)r[0], IsView = (string)r[1] == "view" };
            try
            {
                foreach (var c in Query("PRAGMA table_info(" + TSql.Id(t.Name) + ")").Rows)
                {
                    t.Cols.Add((string)c[1]);
                    t.Types[(string)c[1]] = Clean(c[2] as string);
                }
            }
            catch (SqlError)
            {
                continue;
            }
            s[t.Name] = t;
        }
        foreach (var r in Query("SELECT view, col, type FROM _stub_viewcols").Rows)
            if (s.TryGetValue((string)r[0], out var v) && v.Types.ContainsKey((string)r[1]) && v.Types[(string)r[1]] == null) v.Types[(string)r[1]] = (string)r[2];
        return s;
    }

    /// <summary>The T-SQL type behind a SQLite declared type (REAL decimal(18,2) is decimal(18,2)).</summary>
    static string Clean(string decl)
    {
        if (string.IsNullOrEmpty(decl)) return null;
        decl = decl.ToLowerInvariant();
        if (decl.StartsWith("real ")) decl = decl[5..];
        return decl == "integer" ? "int" : decl;
    }

    /// <summary>Runs a T-SQL batch; pars are sp_executesql's parameters (none for a plain batch).</summary>
    public void Run(string sql, Dictionary<string, Param> parameters, ISink sink)
    {
        pars = parameters;
        long version = (long)Query("PRAGMA schema_version").Rows[0][0];
        if (version != schemaVersion) schema = null;
        schemaVersion = version;
        foreach (var s in TSql.Split(TSql.Lex(sql))) Exec(s, sink);
    }

    Translator Tr(List<Tok> t) => new(Schema, pars.ToDictionary(p => p.Key, p => p.Value.Type, StringComparer.OrdinalIgnoreCase), t);

    void Exec(Stmt s, ISink sink)
    {
        switch (s)
        {
            case Block b:
                foreach (var x in b.Body) Exec(x, sink);
                break;
            case IfStmt f:
                var r = Query("SELECT CASE WHEN " + Tr(f.Cond).Emit(f.Cond) + " THEN 1 ELSE 0 END");
                if (r.Rows[0][0] is long v && v == 1) Exec(f.Then, sink);
                else if (f.Else != null) Exec(f.Else, sink);
                break;
            case Simple x:
                Statement(x.T, sink);
                break;
        }
    }

    void Statement(List<Tok> t, ISink sink)
    {
        var tr = Tr(t);
        switch (t[0].Up)
        {
            case "SELECT":
                var rs = Query(tr.Select(t), tr.ItemTypes, tr);
                sink.Rows(rs);
                sink.Done(rs.Rows.Count, 0xC1);
                return;
            case "INSERT": sink.Done(Changes(tr.Insert(t)), 0xC3); return;
            case "UPDATE": sink.Done(Changes(tr.Update(t)), 0xC5); return;
            case "DELETE": sink.Done(Changes(tr.Delete(t)), 0xC4); return;
            case "CREATE" when t.Count > 1 && t[1].Is("TABLE"):
                Query(tr.CreateTable(t));
                break;
            // Only the plain form CREATE INDEX name ON table (columns) is taken here. CREATE
            // UNIQUE INDEX, a dbo-qualified table or WITH options end in an error, though SQL
            // Server accepts them.
            case "CREATE" when t.Count == 6 && t[1].Is("INDEX") && t[3].Is("ON") && t[5].Kind == K.Group:
                Query("CREATE INDEX " + TSql.Id(t[2].Text) + " ON " + TSql.Id(t[4].Text) + " (" + string.Join(", ", TSql.Commas(t[5].Items).Select(c => TSql.Id(c[0].Text))) + ")");
                break;
            case "CREATE" when t.Count > 1 && t[1].Is("VIEW"):
            case "ALTER" when t.Count > 1 && t[1].Is("VIEW"):
                View(t);
                break;
            case "ALTER" when t.Count > 3 && t[1].Is("TABLE"):
                AlterTable(t, tr);
                break;
            case "DROP" when t.Count > 2 && t[1].Is("TABLE", "VIEW", "TRIGGER", "INDEX"):
                Drop(t);
                break;
            case "BACKUP":
                Backup(t);
                break;
            default:
                if (t[0].Kind == K.Word && TSql.Starts.Contains(t[0].Text))
                    throw new SqlError("The SQL Server stand-in does not run this statement: " + string.Join(" ", t.Take(3).Select(x => x.Text ?? "(...)")) + " ...");
                throw SqlError.Near(t[0].Text ?? "(");
        }
        schema = null;
        sink.Done(-1, 0);
    }

    static int NameAt(List<Tok> t, int i) => i + 2 < t.Count && "dbo".Equals(t[i].Text, StringComparison.OrdinalIgnoreCase) && t[i + 1].IsOp(".") ? i + 2 : i;

    /// <summary>CREATE VIEW or ALTER VIEW name AS SELECT ...; the select list's types are kept in _stub_viewcols.</summary>
    void View(List<Tok> t)
    {
        int i = NameAt(t, 2);
        if (i + 2 >= t.Count || !t[i].IsIdent || !t[i + 1].Is("AS") || !t[i + 2].Is("SELECT")) throw SqlError.Near(i + 1 < t.Count ? t[i + 1].Text ?? "(" : "VIEW");
        string name = t[i].Text;
        bool alter = t[0].Is("ALTER");
        var old = Schema.GetValueOrDefault(name);
        if (alter && old?.IsView != true) throw new SqlError("Invalid object name '" + name + "'.", 208);
        if (!alter && old != null) throw new SqlError("There is already an object named '" + name + "' in the database.", 2714);
        var body = t.GetRange(i + 2, t.Count - i - 2);
        var tr = Tr(body);
        string sql = "CREATE VIEW " + TSql.Id(name) + " AS " + tr.Select(body);
        Atomic(() =>
        {
            if (alter) Query("DROP VIEW " + TSql.Id(name));
            Query(sql);
            var cols = Query("PRAGMA table_info(" + TSql.Id(name) + ")").Rows;
            Query("DELETE FROM _stub_viewcols WHERE view = " + TSql.Str(name));
            for (int k = 0; k < cols.Count && tr.ItemTypes != null && k < tr.ItemTypes.Count; k++)
                if (string.IsNullOrEmpty(cols[k][2] as string) && tr.ItemTypes[k] != null)
                    Query($"INSERT INTO _stub_viewcols VALUES ({TSql.Str(name)}, {TSql.Str((string)cols[k][1])}, {TSql.Str(tr.ItemTypes[k])})");
        });
    }

    void Atomic(Action a)
    {
        Query("SAVEPOINT stub");
        try
        {
            a();
            Query("RELEASE stub");
        }
        catch
        {
            Query("ROLLBACK TO stub");
            Query("RELEASE stub");
            throw;
        }
    }

    /// <summary>ALTER TABLE t ADD col type ..., ALTER COLUMN col type, DROP COLUMN col.</summary>
    void AlterTable(List<Tok> t, Translator tr)
    {
        int i = NameAt(t, 2);
        var tb = i < t.Count && t[i].IsIdent ? tr.Find(t[i].Text) : null;
        if (tb == null || tb.IsView) throw new SqlError("Cannot find the object \"" + (i < t.Count ? t[i].Text : "") + "\" because it does not exist or you do not have permissions.", 4902);
        string name = TSql.Id(tb.Name);
        var rest = t.GetRange(i + 2, t.Count - i - 2);
        if (i + 2 > t.Count || rest.Count == 0) throw SqlError.Near(tb.Name);
        if (t[i + 1].Is("ADD") && !rest[0].Is("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK"))
        {
            Atomic(() =>
            {
                foreach (var d in TSql.Commas(rest))
                {
                    var c = tr.Column(d, false);
                    if (c.Identity || c.Pk) throw new SqlError("The SQL Server stand-in cannot add an IDENTITY or PRIMARY KEY column to an existing table.");
                    Query("ALTER TABLE " + name + " ADD COLUMN " + c.Sql);
                    // SQL Server leaves a new nullable column NULL in the rows already there.
                    if (c.Nullable && c.HasDefault) Query("UPDATE " + name + " SET " + TSql.Id(c.Name) + " = NULL");
                }
            });
        }
        else if (t[i + 1].Is("ALTER") && rest[0].Is("COLUMN") && rest.Count > 2)
        {
            int k = 2;
            string col = rest[1].Text, type = TSql.TypeAt(rest, ref k);
            if (k < rest.Count && !(rest[k].Is("NULL") && k + 1 == rest.Count || rest[k].Is("NOT") && k + 2 == rest.Count && rest[k + 1].Is("NULL")))
                throw SqlError.Near(rest[k].Text ?? "(");
            if (!tb.Types.TryGetValue(col, out var cur)) throw new SqlError("ALTER TABLE ALTER COLUMN failed because column '" + col + "' does not exist in table '" + tb.Name + "'.", 4924);
            AlterColumn(tb, col, cur, type);
        }
        else if (t[i + 1].Is("DROP") && rest[0].Is("COLUMN") && rest.Count == 2)
            Query("ALTER TABLE " + name + " DROP COLUMN " + TSql.Id(rest[1].Text));
        else if (t[i + 1].Is("DROP") && rest[0].Is("CONSTRAINT") && rest.Count == 2)
            throw new SqlError("'" + rest[1].Text + "' is not a constraint. Could not drop constraint. See previous errors.", 3728);
        else
            throw new SqlError("The SQL Server stand-in does not run this ALTER TABLE: " + string.Join(" ", rest.Take(3).Select(x => x.Text ?? "(...)")));
    }

    /// <summary>SQLite stores any value in any column, so a new type with the same SQLite affinity only changes the
    /// declared type, which is rewritten in the schema; any other change is refused.</summary>
    void AlterColumn(Table tb, string col, string cur, string type)
    {
        string sql = (string)Query("SELECT sql FROM sqlite_master WHERE type = 'table' AND name = " + TSql.Str(tb.Name)).Rows[0][0];
        var m = Regex.Match(sql, "(" + Regex.Escape(TSql.Id(col) + " ") + ")" + Regex.Escape(TSql.SqliteType(cur)) + @"(?=[ ,)])", RegexOptions.IgnoreCase);
        if (!m.Success || Affinity(TSql.SqliteType(cur)) != Affinity(TSql.SqliteType(type)))
            throw new SqlError("The SQL Server stand-in cannot change column '" + col + "' from " + cur + " to " + type + ".");
        sql = sql[..m.Index] + m.Groups[1].Value + TSql.SqliteType(type) + sql[(m.Index + m.Length)..];
        long version = (long)Query("PRAGMA schema_version").Rows[0][0];
        Query("PRAGMA writable_schema = ON");
        try
        {
            Query("UPDATE sqlite_master SET sql = " + TSql.Str(sql) + " WHERE type = 'table' AND name = " + TSql.Str(tb.Name));
            Query("PRAGMA schema_version = " + (version + 1));
        }
        finally
        {
            Query("PRAGMA writable_schema = OFF");
        }
    }

    static char Affinity(string decl)
    {
        decl = decl.ToUpperInvariant();
        if (decl.Contains("INT")) return 'i';
        if (decl.Contains("CHAR") || decl.Contains("CLOB") || decl.Contains("TEXT")) return 't';
        if (decl.Contains("BLOB")) return 'b';
        return decl.Contains("REAL") || decl.Contains("FLOA") || decl.Contains("DOUB") ? 'r' : 'n';
    }

    void Drop(List<Tok> t)
    {
        string kind = t[1].Up;
        int i = NameAt(t, 2);
        if (kind == "INDEX" && i + 2 < t.Count && t[i + 1].IsOp(".")) i += 2;
        if (i >= t.Count || !t[i].IsIdent) throw SqlError.Near(kind);
        string name = t[i].Text;
        if (kind is "TABLE" or "VIEW" && Schema.GetValueOrDefault(name)?.IsView != (kind == "VIEW"))
            throw new SqlError("Cannot drop the " + kind.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 3701);
        Query("DROP " + kind + " " + TSql.Id(name));
        if (kind == "VIEW") Query("DELETE FROM _stub_viewcols WHERE view = " + TSql.Str(name));
    }

    /// <summary>BACKUP DATABASE [db] TO DISK = 'C:\x\y.bak': a copy of db's file at DIR/C/x/y.bak.</summary>
    void Backup(List<Tok> t)
    {
        string Value(Tok x) => x.Kind == K.Param ? pars.GetValueOrDefault(x.Text)?.Value as string ?? throw new SqlError("Must declare the scalar variable \"" + x.Text + "\".", 137) : x.Text;
        // Anything after WITH is ignored, so options such as INIT or COPY_ONLY have no effect
        // here.
        if (t.Count < 7 || !t[1].Is("DATABASE") || !(t[2].IsIdent || t[2].Kind == K.Param) || !t[3].Is("TO") || !t[4].Is("DISK") || !t[5].IsOp("=")
            || t[6].Kind is not (K.Str or K.Param) || t.Count > 7 && !t[7].Is("WITH"))
            throw SqlError.Near(t.Count > 1 ? t[1].Text ?? "(" : "BACKUP");
        string name = Value(t[2]), path = Value(t[6]), source = Path.Combine(dir, name + ".sqlite");
        if (!Regex.IsMatch(name, @"^[\w\- ]+$") || !File.Exists(source)) throw new SqlError("Database '" + name + "' does not exist. Make sure that the name is entered correctly.", 911);
        var parts = path.Replace(':', '\\').Split('\\', '/').Where(p => p != "" && p != "." && p != "..").ToArray();
        if (parts.Length == 0) throw new SqlError("Cannot open backup device '" + path + "'.", 3201);
        string target = Path.Combine(new[] { dir }.Concat(parts).ToArray());
        Directory.CreateDirectory(Path.GetDirectoryName(target));
        // An existing file at the target is replaced here. SQL Server by default appends a new
        // backup set to an existing file instead.
        File.Delete(target);
        using var c = new SqliteConnection("Data Source=" + source + ";Pooling=False");
        c.Open();
        using var cmd = c.CreateCommand();
        cmd.CommandText = "VACUUM INTO " + TSql.Str(target);
        cmd.ExecuteNonQuery();
        Console.WriteLine("backup of " + name + " written to " + target);
    }

    long Changes(string sql)
    {
        Query(sql);
        return raw.sqlite3_changes(db);
    }

    /// <summary>Runs one SQLite statement with the batch's parameters and types its result columns: the declared
    /// type, else the translator's type for the select item, else a view column's recorded type, else the values.</summary>
    ResultSet Query(string sql, List<string> hints = null, Translator tr = null)
    {
        int rc = raw.sqlite3_prepare_v2(db, sql, out sqlite3_stmt st);
        if (rc != raw.SQLITE_OK) throw Error(sql);
        using (st)
        {
            for (int i = 1, n = raw.sqlite3_bind_parameter_count(st); i <= n; i++)
            {
                string pn = raw.sqlite3_bind_parameter_name(st, i).utf8_to_string();
                if (pars == null || !pars.TryGetValue(pn, out var p)) throw new SqlError("Must declare the scalar variable \"" + pn + "\".", 137);
                switch (p.Value)
                {
                    case null: raw.sqlite3_bind_null(st, i); break;
                    case long l: raw.sqlite3_bind_int64(st, i, l); break;
                    case double d: raw.sqlite3_bind_double(st, i, d); break;
                    case decimal m: raw.sqlite3_bind_text(st, i, m.ToString(Inv)); break;
                    case DateTime dt: raw.sqlite3_bind_text(st, i, dt.ToString(DateFormat, Inv)); break;
                    case byte[] b: raw.sqlite3_bind_blob(st, i, b); break;
                    default: raw.sqlite3_bind_text(st, i, p.Value.ToString()); break;
                }
            }
            var r = new ResultSet();
            int cols = raw.sqlite3_column_count(st);
            var decl = new string[cols];
            for (int i = 0; i < cols; i++)
            {
                r.Cols.Add(new Column { Name = raw.sqlite3_column_name(st, i).utf8_to_string() });
                decl[i] = Clean(raw.sqlite3_column_decltype(st, i).utf8_to_string());
            }
            while ((rc = raw.sqlite3_step(st)) == raw.SQLITE_ROW)
            {
                var row = new object[cols];
                for (int i = 0; i < cols; i++)
                {
                    row[i] = raw.sqlite3_column_type(st, i) switch
                    {
                        raw.SQLITE_INTEGER => raw.sqlite3_column_int64(st, i),
                        raw.SQLITE_FLOAT => raw.sqlite3_column_double(st, i),
                        raw.SQLITE_TEXT => raw.sqlite3_column_text(st, i).utf8_to_string(),
                        raw.SQLITE_BLOB => raw.sqlite3_column_blob(st, i).ToArray(),
                        _ => null
                    };
                }
                r.Rows.Add(row);
            }
            if (rc != raw.SQLITE_DONE) throw Error(sql);
            for (int i = 0; i < cols; i++)
            {
                string type = decl[i] ?? (hints != null && hints.Count == cols ? hints[i] : null) ?? tr?.ViewType(r.Cols[i].Name);
                SetType(r, i, type);
            }
            return r;
        }
    }

    /// <summary>A SQLite error in SQL Server's words where the two say the same thing.</summary>
    SqlError Error(string sql)
    {
        string m = raw.sqlite3_errmsg(db).utf8_to_string();
        (string Pattern, int Number, string Text)[] map =
        {
            (@"^no such table: (?:main\.)?(.*)$", 208, "Invalid object name '{0}'."),
            (@"^no such column: (?:.*\.)?[""`]*(.*?)[""`]*$", 207, "Invalid column name '{0}'."),
            (@"^duplicate column name: (.*)$", 2705, "Column names in each table must be unique. Column name '{0}' is specified more than once."),
            (@"^(?:table|view|index) `?(.*?)`? already exists$", 2714, "There is already an object named '{0}' in the database."),
            (@"^no such (view|index|trigger): (?:main\.)?(.*)$", 3701, "Cannot drop the {0} '{1}', because it does not exist or you do not have permission."),
            (@"^near ""(.*)"": syntax error$", 102, "Incorrect syntax near '{0}'."),
            (@"^UNIQUE constraint failed: (\w+)\.", 2627, "Violation of PRIMARY KEY constraint. Cannot insert duplicate key in object 'dbo.{0}'."),
            (@"^NOT NULL constraint failed: (\w+)\.(.*)$", 515, "Cannot insert the value NULL into column '{1}', table '{0}'; column does not allow nulls."),
            (@"^no such function: (.*)$", 195, "'{0}' is not a recognized built-in function name."),
            (@"^(Conversion failed.*)$", 245, "{0}"),
            (@"^(Error converting.*)$", 8114, "{0}")
        };
        foreach (var (p, n, text) in map)
        {
            var x = Regex.Match(m, p);
            if (x.Success) return new SqlError(string.Format(text, x.Groups.Values.Skip(1).Select(g => (object)g.Value).ToArray()), n);
        }
        return new SqlError(m + " (SQLite, running: " + sql + ")");
    }

    // ---- result types ----

    void SetType(ResultSet r, int i, string type)
    {
        var c = r.Cols[i];
        c.Type = type == null ? FromValues(r, i) : Map(type, c);
        if (r.Rows.All(row => TryConvert(row[i], c, out _)))
        {
            foreach (var row in r.Rows) TryConvert(row[i], c, out row[i]);
            return;
        }
        // When any value fails to convert to the column's type, the whole column is returned as
        // nvarchar, or as varbinary when all its values are binary or null. In SQL Server the
        // result type follows the declaration whatever the values are.
        c.Type = r.Rows.All(row => row[i] is null or byte[]) ? SqlType.VarBinary : SqlType.NVarChar;
        foreach (var row in r.Rows) TryConvert(row[i], c, out row[i]);
    }

    static SqlType Map(string type, Column c)
    {
        switch (TSql.Base(type))
        {
            case "decimal": case "numeric":
                var a = type.Contains('(') ? type[(type.IndexOf('(') + 1)..].TrimEnd(')').Split(',') : Array.Empty<string>();
                c.Precision = a.Length > 0 ? byte.Parse(a[0].Trim(), Inv) : (byte)18;
                c.Scale = a.Length > 1 ? byte.Parse(a[1].Trim(), Inv) : (byte)0;
                return SqlType.Decimal;
            case "money": case "smallmoney": return SqlType.Money;
            case "bigint": return SqlType.BigInt;
            case "int": case "smallint": case "tinyint": return SqlType.Int;
            case "bit": return SqlType.Bit;
            case "float": case "real": return SqlType.Float;
            case "datetime": case "smalldatetime": case "date": case "datetime2": return SqlType.DateTime;
            case "image": case "varbinary": case "binary": return SqlType.VarBinary;
            default: return SqlType.NVarChar;
        }
    }

    static SqlType FromValues(ResultSet r, int i)
    {
        var v = r.Rows.Select(x => x[i]).Where(x => x != null).ToList();
        if (v.Count == 0 || v.Any(x => x is string)) return SqlType.NVarChar;
        if (v.All(x => x is byte[])) return SqlType.VarBinary;
        if (v.All(x => x is long)) return v.All(x => (long)x is >= int.MinValue and <= int.MaxValue) ? SqlType.Int : SqlType.BigInt;
        return v.All(x => x is long or double) ? SqlType.Float : SqlType.NVarChar;
    }

    static bool TryConvert(object v, Column c, out object result)
    {
        result = null;
        if (v == null) return true;
        switch (c.Type)
        {
            case SqlType.Int: case SqlType.BigInt: case SqlType.Bit:
            {
                long l;
                if (v is long x) l = x;
                else if (v is double d && d == Math.Floor(d) && Math.Abs(d) < 9e18) l = (long)d;
                else if (!(v is string s && long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out l))) return false;
                if (c.Type == SqlType.Int && (l < int.MinValue || l > int.MaxValue)) return false;
                result = c.Type == SqlType.Bit ? l != 0 : l;
                return true;
            }
            case SqlType.Float:
            {
                if (v is long or double) { result = Convert.ToDouble(v, Inv); return true; }
                if (v is string s && double.TryParse(s, NumberStyles.Float, Inv, out var d)) { result = d; return true; }
                return false;
            }
            case SqlType.Decimal: case SqlType.Money:
            {
                decimal m;
                try
                {
                    if (v is long or double) m = Convert.ToDecimal(v, Inv);
                    else if (!(v is string s && decimal.TryParse(s, NumberStyles.Float, Inv, out m))) return false;
                }
                catch (OverflowException)
                {
                    return false;
                }
                result = Math.Round(m, c.Type == SqlType.Money ? 4 : c.Scale, MidpointRounding.AwayFromZero);
                return true;
            }
            case SqlType.DateTime:
                if (v is string ds && Funcs.ParseDate(ds, out var dt)) { result = dt; return true; }
                return false;
            case SqlType.VarBinary:
                result = v;
                return v is byte[];
            default:
                result = v is byte[] b ? "0x" + Convert.ToHexString(b) : Funcs.Text(v);
                return true;
        }
    }

    void Functions()
    {
        conn.CreateFunction("t_dt", (object x) => Funcs.Dt(x, false));
        conn.CreateFunction("t_date", (object x) => Funcs.Dt(x, true));
        conn.CreateFunction("t_isdate", (object x) => Funcs.N(x) is string s && Funcs.ParseDate(s, out _) ? 1L : 0L);
        conn.CreateFunction("t_str", (object x, long len, long style, long scale) => Funcs.Str(x, (int)len, (int)style, (int)scale));
        conn.CreateFunction("t_int", (object x) => Funcs.Int(x));
        conn.CreateFunction("t_dec", (object x, long scale) => Funcs.Dec(x, (int)scale));
        conn.CreateFunction("t_float", (object x) => Funcs.Float(x));
        conn.CreateFunction("t_len", (object x) => Funcs.N(x) == null ? null : (object)(long)Funcs.Text(x).TrimEnd(' ').Length);
        conn.CreateFunction("t_left", (object x, long n) => Funcs.N(x) == null ? null : Funcs.Left(Funcs.Text(x), (int)n, true));
        conn.CreateFunction("t_right", (object x, long n) => Funcs.N(x) == null ? null : Funcs.Left(Funcs.Text(x), (int)n, false));
        conn.CreateFunction("t_replace", (object x, object a, object b) => Funcs.Replace(x, a, b));
        conn.CreateFunction("t_format", (object x, string f) => Funcs.Format(x, f));
        conn.CreateFunction("t_objname", (string s) => Regex.Replace(s ?? "", @"^(\[?dbo\]?\.)|[\[\]]", "", RegexOptions.IgnoreCase));
    }
}

/// <summary>T-SQL's conversions and string functions, as SQLite functions.</summary>
static class Funcs
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public static object N(object x) => x is DBNull ? null : x;

    public static string Text(object x) => N(x) switch
    {
        double d => d.ToString("G15", Inv),
        IFormattable f => f.ToString(null, Inv),
        byte[] b => "0x" + Convert.ToHexString(b),
        var o => o?.ToString()
    };

    public static bool ParseDate(string s, out DateTime d)
    {
        s = s.Trim();
        if (DateTime.TryParseExact(s, new[] { "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd" }, Inv, DateTimeStyles.None, out d)) return true;
        return s.Length >= 6 && DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out d);
    }

    public static object Dt(object x, bool dateOnly)
    {
        DateTime d;
        switch (N(x))
        {
            case null: return null;
            case string s when s.Trim() == "": d = new DateTime(1900, 1, 1); break;
            case string s when ParseDate(s, out d): break;
            case long or double: d = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(x, Inv)); break;
            default: throw new Exception("Conversion failed when converting date and/or time from character string.");
        }
        return d.ToString(dateOnly ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss.fff", Inv);
    }

    /// <summary>CONVERT/CAST to a character type: a date in the style given (0, 110, 111), a decimal with its scale.</summary>
    public static object Str(object x, int len, int style, int scale)
    {
        x = N(x);
        if (x == null) return null;
        string s;
        if (style >= 0 && x is string ds && ParseDate(ds, out var d))
        {
            int h = d.Hour % 12 == 0 ? 12 : d.Hour % 12;
            // Only styles 0, 100, 110 and 111 are known here, and any other style throws. SQL
            // Server accepts many more, such as 101, 103 and 112.
            s = style switch
            {
                0 or 100 => d.ToString("MMM", Inv) + " " + d.Day.ToString(Inv).PadLeft(2) + " " + d.Year + " " + h.ToString(Inv).PadLeft(2) + d.ToString(":mm", Inv) + (d.Hour < 12 ? "AM" : "PM"),
                110 => d.ToString("MM-dd-yyyy", Inv),
                111 => d.ToString("yyyy/MM/dd", Inv),
                _ => throw new Exception(style + " is not a valid style number when converting from datetime to a character string.")
            };
        }
        else if (scale >= 0 && x is long or double) s = Convert.ToDecimal(x, Inv).ToString("F" + scale, Inv);
        else s = Text(x);
        return len > 0 && s.Length > len ? s[..len] : s;
    }

    public static object Int(object x)
    {
        switch (N(x))
        {
            case null: return null;
            case long l: return l;
            case double d: return (long)Math.Truncate(d);
            case string s when long.TryParse(s.Trim(), NumberStyles.Integer, Inv, out var l): return l;
            default: throw new Exception("Conversion failed when converting the nvarchar value '" + Text(x) + "' to data type int.");
        }
    }

    public static object Dec(object x, int scale)
    {
        decimal m;
        switch (N(x))
        {
            case null: return null;
            case long or double: m = Convert.ToDecimal(x, Inv); break;
            case string s when decimal.TryParse(s.Trim(), NumberStyles.Float, Inv, out m): break;
            default: throw new Exception("Error converting data type nvarchar to numeric.");
        }
        // The rounded decimal goes back to SQLite as a double, not as SQL Server's exact decimal.
        // Digits beyond about 15 significant places are lost.
        return (double)Math.Round(m, scale, MidpointRounding.AwayFromZero);
    }

    public static object Float(object x)
    {
        switch (N(x))
        {
            case null: return null;
            case long or double: return Convert.ToDouble(x, Inv);
            case string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var d): return d;
            default: throw new Exception("Error converting data type nvarchar to float.");
        }
    }

    public static string Left(string s, int n, bool left)
    {
        if (n < 0) throw new Exception("Invalid length parameter passed to the " + (left ? "left" : "right") + " function.");
        n = Math.Min(n, s.Length);
        return left ? s[..n] : s[^n..];
    }

    /// <summary>REPLACE compares without case, as under SQL Server's default collation.</summary>
    public static object Replace(object x, object a, object b)
    {
        if (N(x) == null || N(a) == null || N(b) == null) return null;
        string s = Text(x), f = Text(a);
        return f == "" ? s : s.Replace(f, Text(b), StringComparison.OrdinalIgnoreCase);
    }

    public static object Format(object x, string f)
    {
        x = N(x);
        if (x == null || f == null) return null;
        if (x is string s && ParseDate(s, out var d)) return d.ToString(f, Inv);
        // A value that is neither a date string nor a number gives null here, where SQL Server's
        // FORMAT raises an error. The culture is always invariant here, while SQL Server uses the
        // session language when no culture is given.
        return x is long or double ? Convert.ToDouble(x, Inv).ToString(f, Inv) : null;
    }
}
