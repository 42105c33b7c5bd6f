/*
 * Lexes T-SQL text into tokens, with parenthesised groups and CASE ... END nested as single
 * tokens, then splits a batch into statements and translates each one into SQLite SQL. Lex feeds
 * Split, which yields Simple, Block and IfStmt statements. A Translator is built for one
 * statement's tokens over a shared map of table schemas and parameter types, and it records the
 * tables that statement names. Its Select, Insert, Update, Delete and CreateTable first run Prep,
 * which removes table hints, dbo. and TOP. Emit then rewrites operand chains and adds conversions,
 * using the T-SQL types of columns, literals and parameters.
 */
using System.Globalization;
using System.Text;

namespace SqlServerStub;

enum K { Word, Name, Str, Num, Param, Op, Group, Case, Raw }

/// <summary>A token; Group holds what stood between parentheses, Case what stood between CASE and END.</summary>
sealed class Tok
{
    public K Kind;
    public string Text;
    public List<Tok> Items;

    public Tok(K kind, string text, List<Tok> items = null)
    {
        Kind = kind;
        Text = text;
        Items = items;
    }

    public bool Is(params string[] words) => Kind == K.Word && words.Any(w => w.Equals(Text, StringComparison.OrdinalIgnoreCase));
    public bool IsOp(string op) => Kind == K.Op && Text == op;
    public bool IsIdent => Kind == K.Name || Kind == K.Word && !TSql.Keywords.Contains(Text);
    public string Up => Kind == K.Word ? Text.ToUpperInvariant() : "";
}

/// <summary>An error the client gets as an ERROR token, so SqlClient raises SqlException with it.</summary>
sealed class SqlError : Exception
{
    public int Number;
    public SqlError(string message, int number = 50000) : base(message) { Number = number; }
    public static SqlError Near(string text) => new SqlError("Incorrect syntax near '" + text + "'.", 102);
}

abstract class Stmt { }
sealed class Simple : Stmt { public List<Tok> T; }
sealed class Block : Stmt { public List<Stmt> Body = new(); }
sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }

static class TSql
{
    public static readonly HashSet<string> Keywords = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "IS", "LIKE", "BETWEEN", "AS", "ON", "JOIN", "INNER", "OUTER",
        "LEFT", "RIGHT", "FULL", "CROSS", "GROUP", "BY", "ORDER", "HAVING", "UNION", "ALL", "DISTINCT", "TOP", "PERCENT",
        "INSERT", "INTO", "VALUES", "UPDATE", "SET", "DELETE", "CASE", "WHEN", "THEN", "ELSE", "END", "EXISTS", "ASC",
        "DESC", "NULL", "IF", "BEGIN", "CREATE", "ALTER", "DROP", "TABLE", "VIEW", "INDEX", "ADD", "COLUMN", "CONSTRAINT",
        "PRIMARY", "KEY", "DEFAULT", "IDENTITY", "WITH", "ESCAPE", "COLLATE", "EXCEPT", "INTERSECT", "UNIQUE", "CHECK"
    };

    public static readonly HashSet<string> Starts = new(StringComparer.OrdinalIgnoreCase)
    {
        "SELECT", "INSERT", "UPDATE", "DELETE", "CREATE", "ALTER", "DROP", "IF", "BEGIN", "END", "ELSE", "BACKUP", "SET",
        "DECLARE", "EXEC", "EXECUTE", "PRINT", "TRUNCATE", "USE", "WHILE", "RETURN"
    };

    /// <summary>Splits T-SQL text into tokens, nesting parentheses and CASE ... END.</summary>
    public static List<Tok> Lex(string s)
    {
        var stack = new Stack<(List<Tok> List, bool IsCase)>();
        var cur = new List<Tok>();
        int i = 0, n = s.Length;
        while (i < n)
        {
            char c = s[i];
            if (char.IsWhiteSpace(c)) { i++; continue; }
            if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
            if (c == '/' && i + 1 < n && s[i + 1] == '*')
            {
                int e = s.IndexOf("*/", i + 2, StringComparison.Ordinal);
                if (e < 0) throw new SqlError("Missing end comment mark '*/'.", 113);
                i = e + 2;
                continue;
            }
            Tok t;
            int j = i + 1;
            if (c == '\'' || (c == 'N' || c == 'n') && j < n && s[j] == '\'')
            {
                if (c != '\'') i++;
                var sb = new StringBuilder();
                for (i++; ; i++)
                {
                    if (i >= n) throw new SqlError("Unclosed quotation mark after the character string '" + sb + "'.", 105);
                    if (s[i] == '\'')
                    {
                        if (i + 1 < n && s[i + 1] == '\'') { sb.Append('\''); i++; continue; }
                        break;
                    }
                    sb.Append(s[i]);
                }
                j = i + 1;
                t = new Tok(K.Str, sb.ToString());
            }
            else if (c == '[' || c == '"')
            {
                char close = c == '[' ? ']' : '"';
                var sb = new StringBuilder();
                for (; ; j++)
                {
                    if (j >= n) throw new SqlError("Unclosed quotation mark after the character string '" + sb + "'.", 105);
                    if (s[j] == close)
                    {
                        if (j + 1 < n && s[j + 1] == close) { sb.Append(close); j++; continue; }
                        break;
                    }
                    sb.Append(s[j]);
                }
                j++;
                t = new Tok(K.Name, sb.ToString());
            }
            else if (c == '0' && j < n && (s[j] == 'x' || s[j] == 'X'))
            {
                for (j++; j < n && Uri.IsHexDigit(s[j]); j++) { }
                t = new Tok(K.Num, s[i..j]);
            }
            else if (char.IsDigit(c) || c == '.' && j < n && char.IsDigit(s[j]))
            {
                while (j < n && (char.IsDigit(s[j]) || s[j] == '.')) j++;
                if (j < n && (s[j] == 'e' || s[j] == 'E'))
                {
                    j++;
                    if (j < n && (s[j] == '+' || s[j] == '-')) j++;
                    while (j < n && char.IsDigit(s[j])) j++;
                }
                t = new Tok(K.Num, s[i..j]);
            }
            else if (c == '@' || char.IsLetter(c) || c == '_' || c == '#')
            {
                while (j < n && (char.IsLetterOrDigit(s[j]) || "_@#$".IndexOf(s[j]) >= 0)) j++;
                t = new Tok(c == '@' ? K.Param : K.Word, s[i..j]);
            }
            else
            {
                string two = j < n ? s.Substring(i, 2) : "";
                if (two is "<>" or "!=" or "<=" or ">=" or "!<" or "!>") j++;
                else if ("=<>+-*/%,.;()~&|^".IndexOf(c) < 0) throw SqlError.Near(c.ToString());
                t = new Tok(K.Op, s[i..j]);
            }
            i = j;
            if (t.IsOp("(")) { stack.Push((cur, false)); cur = new List<Tok>(); continue; }
            if (t.IsOp(")"))
            {
                if (stack.Count == 0 || stack.Peek().IsCase) throw SqlError.Near(")");
                var g = new Tok(K.Group, null, cur);
                cur = stack.Pop().List;
                cur.Add(g);
                continue;
            }
            if (t.Is("CASE")) { stack.Push((cur, true)); cur = new List<Tok>(); continue; }
            if (t.Is("END") && stack.Count > 0 && stack.Peek().IsCase)
            {
                var g = new Tok(K.Case, null, cur);
                cur = stack.Pop().List;
                cur.Add(g);
                continue;
            }
            cur.Add(t);
        }
        if (stack.Count > 0) throw new SqlError("Incorrect syntax near the end of the batch.", 102);
        return cur;
    }

    /// <summary>Splits a batch into statements: T-SQL needs no semicolons, so a statement ends where another begins.</summary>
    public static List<Stmt> Split(List<Tok> t)
    {
        var list = new List<Stmt>();
        int i = 0;
        while (true)
        {
            while (i < t.Count && t[i].IsOp(";")) i++;
            if (i >= t.Count) return list;
            if (t[i].Is("END", "ELSE")) throw SqlError.Near(t[i].Text);
            list.Add(One(t, ref i));
        }
    }

    static Stmt One(List<Tok> t, ref int i)
    {
        while (i < t.Count && t[i].IsOp(";")) i++;
        if (i >= t.Count) throw new SqlError("Incorrect syntax near the end of the batch.", 102);
        var first = t[i];
        if (first.Is("BEGIN"))
        {
            var b = new Block();
            for (i++; ; )
            {
                while (i < t.Count && t[i].IsOp(";")) i++;
                if (i >= t.Count) throw new SqlError("Incorrect syntax near the end of the batch: BEGIN has no END.", 102);
                if (t[i].Is("END")) { i++; return b; }
                b.Body.Add(One(t, ref i));
            }
        }
        if (first.Is("IF"))
        {
            int s = ++i;
            while (i < t.Count && !(t[i].Kind == K.Word && Starts.Contains(t[i].Text))) i++;
            if (i == s) throw SqlError.Near(i < t.Count ? t[i].Text : "IF");
            var st = new IfStmt { Cond = t.GetRange(s, i - s) };
            st.Then = One(t, ref i);
            int j = i;
            while (j < t.Count && t[j].IsOp(";")) j++;
            if (j < t.Count && t[j].Is("ELSE"))
            {
                i = j + 1;
                st.Else = One(t, ref i);
            }
            return st;
        }
        int start = i;
        string kw = first.Up;
        bool alterTable = kw == "ALTER" && i + 1 < t.Count && t[i + 1].Is("TABLE");
        bool body = false;
        for (i++; i < t.Count; i++)
        {
            var x = t[i];
            if (x.IsOp(";")) break;
            if (x.Kind != K.Word) continue;
            if (x.Is("VALUES")) body = true;
            if (!Starts.Contains(x.Text)) continue;
            if (alterTable && x.Is("DROP", "ALTER")) continue;
            if (x.Is("SET") && kw == "UPDATE") continue;
            if (x.Is("SELECT"))
            {
                if (t[i - 1].Is("UNION", "ALL", "EXCEPT", "INTERSECT")) continue;
                if (kw is "INSERT" or "CREATE" or "ALTER" && !body) { body = true; continue; }
            }
            break;
        }
        return new Simple { T = t.GetRange(start, i - start) };
    }

    public static List<List<Tok>> Commas(List<Tok> l)
    {
        var r = new List<List<Tok>> { new() };
        foreach (var t in l)
        {
            if (t.IsOp(",")) r.Add(new List<Tok>());
            else r[^1].Add(t);
        }
        return r;
    }

    public static string Str(string s) => "'" + s.Replace("'", "''") + "'";
    public static string Id(string s) => "`" + s.Replace("`", "``") + "`";

    /// <summary>The type named at t[i] (nvarchar(50), [decimal](18, 2), varchar(max) ...), lower case.</summary>
    public static string TypeAt(List<Tok> t, ref int i)
    {
        if (i >= t.Count || t[i].Kind is not (K.Word or K.Name)) throw SqlError.Near(i < t.Count ? t[i].Text ?? "(" : "end of input");
        string type = t[i++].Text.ToLowerInvariant();
        if (i < t.Count && t[i].Kind == K.Group)
            type += "(" + string.Join(",", t[i++].Items.Where(x => !x.IsOp(",")).Select(x => x.Text.ToLowerInvariant())) + ")";
        if (!Types.Contains(Base(type))) throw new SqlError("Cannot find data type " + type + ".", 2715);
        return type;
    }

    /// <summary>
    /// SQL Server also knows types that are missing from this set, such as time, datetimeoffset and
    /// xml. Here any of them raises error 2715.
    /// </summary>
    static readonly HashSet<string> Types = new()
    {
        "int", "bigint", "smallint", "tinyint", "bit", "decimal", "numeric", "money", "smallmoney", "float", "real",
        "datetime", "smalldatetime", "date", "datetime2", "char", "varchar", "nchar", "nvarchar", "text", "ntext",
        "image", "varbinary", "binary", "uniqueidentifier"
    };

    public static string Base(string type) => type.Split('(')[0].Trim().ToLowerInvariant();
    public static bool IsText(string type) => type != null && Base(type) is "char" or "varchar" or "nchar" or "nvarchar" or "text" or "ntext" or "uniqueidentifier";
    public static bool IsDate(string type) => type != null && Base(type) is "datetime" or "smalldatetime" or "date" or "datetime2";

    /// <summary>The column type SQLite is given: T-SQL's name, kept for decltype; exact numerics get REAL affinity
    /// so that decimal / decimal does not divide as integers.</summary>
    public static string SqliteType(string type)
    {
        string b = Base(type);
        if (type.EndsWith("(max)")) type = b;
        // SQLite REAL is an 8-byte floating-point value. Decimal and money values therefore lose
        // SQL Server's exact fixed-point arithmetic: for example, 0.1 + 0.2 is not stored exactly.
        if (b is "decimal" or "numeric" or "money" or "smallmoney") return "REAL " + type;
        // SQLite's NOCASE folds only ASCII letters. SQL Server's case-insensitive collations also
        // ignore the case of non-ASCII letters, so 'É' = 'é' is false here.
        return IsText(type) ? type + " COLLATE NOCASE" : type;
    }
}

/// <summary>A table or view and its columns' declared T-SQL types.</summary>
sealed class Table
{
    public string Name;
    public bool IsView;
    public List<string> Cols = new();
    public Dictionary<string, string> Types = new(StringComparer.OrdinalIgnoreCase);
}

/// <summary>Translates one T-SQL statement's tokens into SQLite text, typing expressions on the way: a + between
/// two texts becomes ||, and the types give the result columns their SQL Server types.</summary>
sealed class Translator
{
    readonly Dictionary<string, Table> schema;
    readonly Dictionary<string, string> paramTypes;
    readonly List<Table> refs = new();

    /// <summary>The T-SQL type of each item of the statement's select list, where it could be told.</summary>
    public List<string> ItemTypes;

    public record struct Chain(string Prev, string Type, int Start, int End);

    static readonly HashSet<string> Hints = new(StringComparer.OrdinalIgnoreCase) { "NOLOCK", "READUNCOMMITTED", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "NOWAIT", "READPAST" };
    static readonly HashSet<string> Funcs = new(StringComparer.OrdinalIgnoreCase) { "LEFT", "RIGHT" };
    static readonly HashSet<string> ListEnd = new(StringComparer.OrdinalIgnoreCase) { "FROM", "WHERE", "GROUP", "ORDER", "UNION", "EXCEPT", "INTERSECT", "INTO", "HAVING" };

    /// <summary>
    /// In SQL Server, sys.columns.object_id is an int. Here it holds the table or view name, so it
    /// matches the text returned by this stub's OBJECT_ID.
    /// </summary>
    const string SysColumns = "(SELECT p.name COLLATE NOCASE AS name, m.name COLLATE NOCASE AS object_id FROM sqlite_master m, pragma_table_info(m.name) p WHERE m.type IN ('table', 'view'))";
    public const string Now = "strftime('%Y-%m-%d %H:%M:%f', 'now', 'localtime')";

    public Translator(Dictionary<string, Table> schema, Dictionary<string, string> paramTypes, List<Tok> stmt)
    {
        this.schema = schema;
        this.paramTypes = paramTypes;
        Collect(stmt);
    }

    void Collect(List<Tok> l)
    {
        foreach (var t in l)
        {
            if (t.Items != null) Collect(t.Items);
            else if ((t.Kind is K.Word or K.Name) && schema.TryGetValue(t.Text, out var tb) && !refs.Contains(tb)) refs.Add(tb);
        }
    }

    public Table Find(string name) => schema.TryGetValue(name, out var t) ? t : null;

    /// <summary>The recorded type of a column of a view the statement reads.</summary>
    public string ViewType(string col) => refs.Where(r => r.IsView).Select(r => r.Types.GetValueOrDefault(col)).FirstOrDefault(t => t != null);

    /// <summary>Takes out what SQLite has no use for or spells otherwise: table hints, dbo., TOP, alias = expr.</summary>
    List<Tok> Prep(List<Tok> src, out string limit)
    {
        limit = null;
        var l = new List<Tok>(src.Count);
        for (int i = 0; i < src.Count; i++)
        {
            var t = src[i];
            if (t.Is("WITH") && i + 1 < src.Count && src[i + 1].Kind == K.Group && src[i + 1].Items.All(x => x.IsOp(",") || x.Kind == K.Word && Hints.Contains(x.Text)))
            {
                i++;
                continue;
            }
            if ((t.Kind is K.Word or K.Name) && t.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i + 2 < src.Count && src[i + 1].IsOp(".") && src[i + 2].Kind is K.Word or K.Name)
            {
                i++;
                continue;
            }
            if (t.Is("sys") && i + 2 < src.Count && src[i + 1].IsOp(".") && src[i + 2].Is("columns"))
            {
                l.Add(new Tok(K.Raw, SysColumns));
                i += 2;
                continue;
            }
            l.Add(t);
            if (!t.Is("SELECT")) continue;
            if (i + 1 < src.Count && src[i + 1].Is("DISTINCT", "ALL")) l.Add(src[++i]);
            if (i + 1 < src.Count && src[i + 1].Is("TOP"))
            {
                i += 2;
                var nt = i < src.Count && src[i].Kind == K.Group && src[i].Items.Count == 1 ? src[i].Items[0] : i < src.Count ? src[i] : null;
                // SQL Server accepts a variable or expression in TOP (@n). This stub accepts only
                // a number literal, bare or alone in parentheses.
                if (nt == null || nt.Kind != K.Num) throw SqlError.Near("TOP");
                if (i + 1 < src.Count && src[i + 1].Is("PERCENT"))
                {
                    i++;
                    // SQL Server accepts any percentage. Here 100 PERCENT is accepted and adds no
                    // LIMIT, and any other percentage is refused.
                    if (nt.Text != "100") throw new SqlError("The SQL Server stand-in runs TOP n PERCENT only for 100 PERCENT.");
                }
                else limit = nt.Text;
            }
            // select alias = expr  becomes  expr AS alias
            int s = i + 1, e = s;
            while (e < src.Count && !(src[e].Kind == K.Word && ListEnd.Contains(src[e].Text))) e++;
            var items = TSql.Commas(src.GetRange(s, e - s));
            for (int k = 0; k < items.Count && e > s; k++)
            {
                var item = items[k];
                if (k > 0) l.Add(new Tok(K.Op, ","));
                if (item.Count >= 3 && item[0].IsIdent && item[1].IsOp("="))
                {
                    l.AddRange(Prep(item.Skip(2).ToList(), out _));
                    l.Add(new Tok(K.Word, "AS"));
                    l.Add(new Tok(K.Name, item[0].Text));
                }
                else l.AddRange(Prep(item, out _));
            }
            i = e - 1;
        }
        return l;
    }

    /// <summary>Emits a token list as SQLite text; chains, when given, collects each operand chain and its type.</summary>
    public string Emit(List<Tok> src, List<Chain> chains = null) => Emit(src, out _, chains);

    public string Emit(List<Tok> src, out List<Tok> l, List<Chain> chains)
    {
        l = Prep(src, out string limit);
        var sb = new StringBuilder();
        (int End, string Type, int At, int Len) last = (-1, null, 0, 0);
        bool betweenDate = false;
        for (int i = 0; i < l.Count;)
        {
            if (IsOperand(l, i))
            {
                string prev = i == 0 ? "" : l[i - 1].Kind == K.Word ? l[i - 1].Up : l[i - 1].Text ?? "";
                var (text, type, end) = ChainAt(l, i);
                chains?.Add(new Chain(prev, type, i, end));
                // A datetime compared with text compares as datetime, as in SQL Server.
                bool cmp = prev is "=" or "<>" or "!=" or "<" or ">" or "<=" or ">=" or "!<" or "!>" or "BETWEEN";
                if (cmp && last.End == i - 1)
                {
                    // and a number compared with text compares as numbers.
                    string wrap = TSql.IsDate(last.Type) || TSql.IsDate(type) ? "t_dt(" : "CAST((";
                    string end2 = wrap == "t_dt(" ? ")" : ") AS NUMERIC)";
                    if ((TSql.IsDate(last.Type) || IsNum(last.Type)) && TSql.IsText(type)) text = wrap + text + end2;
                    else if (TSql.IsText(last.Type) && (TSql.IsDate(type) || IsNum(type)) && prev != "BETWEEN")
                    {
                        string old = sb.ToString(last.At, last.Len);
                        sb.Remove(last.At, last.Len).Insert(last.At, wrap + old + end2);
                    }
                    betweenDate = prev == "BETWEEN" && TSql.IsDate(last.Type);
                }
                else if (betweenDate && prev == "AND")
                {
                    if (TSql.IsText(type)) text = "t_dt(" + text + ")";
                    type = "datetime";
                    betweenDate = false;
                }
                if (sb.Length > 0) sb.Append(' ');
                last = (end, type, sb.Length, text.Length);
                sb.Append(text);
                i = end;
                continue;
            }
            var t = l[i++];
            Add(sb, t.Kind == K.Op ? (t.Text == "!<" ? ">=" : t.Text == "!>" ? "<=" : t.Text) : t.Text);
        }
        if (limit != null) Add(sb, "LIMIT " + limit);
        return sb.ToString();
    }

    static void Add(StringBuilder sb, string s)
    {
        if (sb.Length > 0) sb.Append(' ');
        sb.Append(s);
    }

    static bool IsOperand(List<Tok> l, int i)
    {
        if (i >= l.Count) return false;
        var t = l[i];
        return t.Kind switch
        {
            K.Str or K.Num or K.Param or K.Group or K.Case or K.Raw or K.Name => true,
            K.Word => t.Is("NULL") || t.IsIdent || Funcs.Contains(t.Text) && i + 1 < l.Count && l[i + 1].Kind == K.Group,
            K.Op => (t.Text is "-" or "+" or "~") && IsOperand(l, i + 1),
            _ => false
        };
    }

    /// <summary>An operand and the arithmetic around it: * / % bind first, then + and - from the left;
    /// a + whose two sides are text is concatenation.</summary>
    (string Text, string Type, int End) ChainAt(List<Tok> l, int i)
    {
        var terms = new List<(string Text, string Type, bool Multi)>();
        var ops = new List<string>();
        var (tt, ty, j) = Unit(l, i);
        bool multi = false;
        while (true)
        {
            while (j < l.Count && l[j].Kind == K.Op && l[j].Text is "*" or "/" or "%" && IsOperand(l, j + 1))
            {
                var u = Unit(l, j + 1);
                tt += " " + l[j].Text + " " + u.Text;
                ty = Numeric(ty, u.Type, l[j].Text);
                multi = true;
                j = u.End;
            }
            terms.Add((tt, ty, multi));
            if (j < l.Count && l[j].Kind == K.Op && l[j].Text is "+" or "-" && IsOperand(l, j + 1))
            {
                ops.Add(l[j].Text);
                (tt, ty, j) = Unit(l, j + 1);
                multi = false;
                continue;
            }
            break;
        }
        string acc = terms[0].Text, at = terms[0].Type;
        for (int k = 0; k < ops.Count; k++)
        {
            var t = terms[k + 1];
            bool concat = ops[k] == "+" && (TSql.IsText(at) && (t.Type == null || TSql.IsText(t.Type)) || at == null && TSql.IsText(t.Type));
            if (concat)
            {
                acc = "(" + acc + " || " + (t.Multi ? "(" + t.Text + ")" : t.Text) + ")";
                at = "nvarchar";
            }
            else
            {
                acc = acc + " " + ops[k] + " " + t.Text;
                at = Numeric(at, t.Type, ops[k]);
            }
        }
        return (acc, at, j);
    }

    /// <summary>The type of a op b: int with int stays int; exact numerics give decimal as in SQL Server
    /// (but for /, whose scale SQL Server works out otherwise, and which gives float here).</summary>
    static string Numeric(string a, string b, string op)
    {
        if (a == null || b == null || TSql.IsText(a) || TSql.IsText(b) || TSql.IsDate(a) || TSql.IsDate(b)) return null;
        string ba = TSql.Base(a), bb = TSql.Base(b);
        if (IsInt(ba) && IsInt(bb)) return ba == "bigint" || bb == "bigint" ? "bigint" : "int";
        int sa = Scale(a), sb = Scale(b);
        if (op == "/" || sa < 0 || sb < 0) return "float";
        return $"decimal(38,{(op == "*" ? sa + sb : Math.Max(sa, sb))})";
    }

    (string Text, string Type, int End) Unit(List<Tok> l, int i)
    {
        var t = l[i];
        switch (t.Kind)
        {
            case K.Op:
                var u = Unit(l, i + 1);
                return (t.Text + u.Text, u.Type, u.End);
            case K.Str:
                return (TSql.Str(t.Text), "varchar", i + 1);
            case K.Num:
                if (t.Text.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) return ("X'" + t.Text[2..] + "'", "varbinary", i + 1);
                int dot = t.Text.IndexOf('.');
                return (t.Text, t.Text.Contains('e', StringComparison.OrdinalIgnoreCase) ? "float" : dot < 0 ? "int" : $"decimal(38,{t.Text.Length - dot - 1})", i + 1);
            case K.Param:
                // SQL Server supplies @@ functions such as @@ROWCOUNT and @@IDENTITY. In this stub
                // every one of them is an error.
                if (t.Text.StartsWith("@@")) throw new SqlError("The SQL Server stand-in does not know " + t.Text + ".");
                if (!paramTypes.TryGetValue(t.Text, out var pt)) throw new SqlError("Must declare the scalar variable \"" + t.Text + "\".", 137);
                return (t.Text, pt, i + 1);
            case K.Raw:
                return (t.Text, null, i + 1);
            case K.Group:
            {
                var ch = new List<Chain>();
                string s = Emit(t.Items, ch);
                return ("(" + s + ")", ch.Count > 0 ? ch[0].Type : null, i + 1);
            }
            case K.Case:
            {
                var ch = new List<Chain>();
                string s = Emit(t.Items, ch);
                return ("CASE " + s + " END", CaseType(ch.Where(c => c.Prev is "THEN" or "ELSE").Select(c => c.Type)), i + 1);
            }
        }
        if (t.Is("NULL")) return ("NULL", null, i + 1);
        if (t.Kind == K.Word && i + 1 < l.Count && l[i + 1].Kind == K.Group)
        {
            var (text, type) = Func(t.Text, l[i + 1].Items);
            return (text, type, i + 2);
        }
        var parts = new List<string> { t.Text };
        int j = i + 1;
        while (j + 1 < l.Count && l[j].IsOp(".") && (l[j + 1].Kind is K.Word or K.Name || l[j + 1].IsOp("*")))
        {
            parts.Add(l[j + 1].Text);
            j += 2;
        }
        string name = string.Join(".", parts.Select(p => p == "*" ? p : TSql.Id(p)));
        return (name, ColType(parts), j);
    }

    string ColType(List<string> parts)
    {
        string col = parts[^1];
        if (parts.Count > 1 && Find(parts[^2]) is Table tb) return tb.Types.GetValueOrDefault(col);
        foreach (var r in refs)
            if (r.Types.TryGetValue(col, out var ty)) return ty;
        return null;
    }

    (string Text, string Type) Arg(List<List<Tok>> a, int k)
    {
        if (k >= a.Count || a[k].Count == 0) throw new SqlError("The function needs more arguments.", 174);
        var ch = new List<Chain>();
        string s = Emit(a[k], ch);
        return (s, ch.Count == 1 ? ch[0].Type : null);
    }

    (string Text, string Type) Func(string name, List<Tok> args)
    {
        var a = args.Count == 0 ? new List<List<Tok>>() : TSql.Commas(args);
        string A(int k) => Arg(a, k).Text;
        switch (name.ToUpperInvariant())
        {
            case "GETDATE": return (Now, "datetime");
            case "ISNULL": { var x = Arg(a, 0); var y = Arg(a, 1); return ($"ifnull({x.Text}, {y.Text})", x.Type ?? y.Type); }
            case "LEN": return ($"t_len({A(0)})", "int");
            case "LEFT": return ($"t_left({A(0)}, {A(1)})", "nvarchar");
            case "RIGHT": return ($"t_right({A(0)}, {A(1)})", "nvarchar");
            case "ISDATE": return ($"t_isdate({A(0)})", "int");
            case "REPLACE": return ($"t_replace({A(0)}, {A(1)}, {A(2)})", "nvarchar");
            case "FORMAT": return ($"t_format({A(0)}, {A(1)})", "nvarchar");
            case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": return ($"{name}({A(0)})", "nvarchar");
            case "SUM": case "MIN": case "MAX": case "AVG":
            {
                var x = Arg(a, 0);
                // For AVG over int values, SQL Server returns an int, truncating the mean.
                // SQLite's avg returns a floating-point mean, even though the type recorded here
                // stays int.
                return ($"{name}({x.Text})", x.Type);
            }
            case "COUNT": return ($"count({Emit(args)})", "int");
            // SQL Server's COL_LENGTH returns the column's defined length in bytes. This stub
            // returns 1 when the column exists and NULL when it does not.
            case "COL_LENGTH": return ($"(SELECT 1 FROM pragma_table_info(t_objname({A(0)})) WHERE name = {A(1)} COLLATE NOCASE)", "int");
            // SQL Server's OBJECT_ID returns an int object id. This stub returns the object's name
            // as text, or NULL when there is no such object.
            case "OBJECT_ID": return ($"(SELECT name FROM sqlite_master WHERE name = t_objname({A(0)}) COLLATE NOCASE)", "nvarchar");
            case "CONVERT":
            {
                int k = 0;
                string type = TSql.TypeAt(a[0], ref k);
                if (k != a[0].Count || a.Count < 2) throw SqlError.Near("CONVERT");
                return Cast(Arg(a, 1), type, a.Count > 2 ? A(2) : null);
            }
            case "CAST":
            {
                int at = args.FindLastIndex(x => x.Is("AS"));
                if (at <= 0) throw SqlError.Near("CAST");
                int k = at + 1;
                string type = TSql.TypeAt(args, ref k);
                if (k != args.Count) throw SqlError.Near(args[k].Text ?? "(");
                return Cast(Arg(new() { args.GetRange(0, at) }, 0), type, null);
            }
        }
        // Only the functions in the switch above are translated. Any other SQL Server built-in,
        // such as SUBSTRING, COALESCE or DATEADD, raises error 195 here.
        throw new SqlError("'" + name + "' is not a recognized built-in function name.", 195);
    }

    static (string Text, string Type) Cast((string Text, string Type) x, string type, string style)
    {
        string b = TSql.Base(type);
        var args = type.Contains('(') ? type[(type.IndexOf('(') + 1)..^1].Split(',') : Array.Empty<string>();
        if (TSql.IsText(type))
        {
            int len = args.Length == 0 ? 30 : args[0] == "max" ? 0 : int.Parse(args[0], CultureInfo.InvariantCulture);
            if (x.Type == null || TSql.IsDate(x.Type)) style ??= TSql.IsDate(x.Type) ? "0" : null;
            else style = null;
            string xb = TSql.Base(x.Type ?? "");
            int scale = xb is "money" or "smallmoney" ? 2 : xb is "decimal" or "numeric" ? Scale(x.Type) : -1;
            return ($"t_str({x.Text}, {len}, {style ?? "-1"}, {scale})", b.StartsWith('n') ? "nvarchar" : "varchar");
        }
        switch (b)
        {
            case "datetime": case "smalldatetime": case "datetime2": return ($"t_dt({x.Text})", "datetime");
            case "date": return ($"t_date({x.Text})", "date");
            case "int": case "bigint": case "smallint": case "tinyint": case "bit": return ($"t_int({x.Text})", b);
            case "decimal": case "numeric":
            {
                int p = args.Length > 0 ? int.Parse(args[0], CultureInfo.InvariantCulture) : 18, s = args.Length > 1 ? int.Parse(args[1], CultureInfo.InvariantCulture) : 0;
                return ($"t_dec({x.Text}, {s})", $"decimal({p},{s})");
            }
            case "money": case "smallmoney": return ($"t_dec({x.Text}, 4)", "money");
            case "float": case "real": return ($"t_float({x.Text})", "float");
        }
        throw new SqlError("The SQL Server stand-in cannot convert to " + type + ".", 243);
    }

    static bool IsInt(string b) => b is "int" or "bigint" or "smallint" or "tinyint" or "bit";
    static bool IsNum(string t) => t != null && (IsInt(TSql.Base(t)) || Scale(t) >= 0 || TSql.Base(t) is "float" or "real");

    /// <summary>A CASE takes the type of highest precedence among its results, as in SQL Server.</summary>
    static string CaseType(IEnumerable<string> types)
    {
        string[] order = { "datetime", "date", "float", "real", "decimal", "numeric", "money", "bigint", "int", "smallint", "tinyint", "bit" };
        var known = types.Where(t => t != null).ToList();
        return known.OrderBy(t => Array.IndexOf(order, TSql.Base(t)) is int k && k >= 0 ? k : 99).FirstOrDefault();
    }

    /// <summary>The scale of decimal(p,s) (money 4, integers 0), or -1.</summary>
    public static int Scale(string type)
    {
        string b = TSql.Base(type ?? "");
        if (b is "money" or "smallmoney") return 4;
        if (b is "int" or "bigint" or "smallint" or "tinyint" or "bit") return 0;
        if (b is not ("decimal" or "numeric")) return -1;
        return type.Contains(',') ? int.Parse(type.Split(',')[1].TrimEnd(')'), CultureInfo.InvariantCulture) : 0;
    }

    /// <summary>A SELECT statement; ItemTypes gets the types of its select list.</summary>
    public string Select(List<Tok> t)
    {
        var ch = new List<Chain>();
        string sql = Emit(t, out var l, ch);
        ItemTypes = new List<string>();
        int i = 1;
        if (i < l.Count && l[i].Is("DISTINCT", "ALL")) i++;
        while (i < l.Count && !(l[i].Kind == K.Word && ListEnd.Contains(l[i].Text)))
        {
            int e = i;
            while (e < l.Count && !l[e].IsOp(",") && !(l[e].Kind == K.Word && ListEnd.Contains(l[e].Text))) e++;
            var c = ch.FirstOrDefault(x => x.Start == i);
            bool whole = c.End == e || c.End == e - 1 && l[e - 1].IsIdent || c.End == e - 2 && l[e - 2].Is("AS");
            if (c.End == 0 || l[i].IsOp("*") || e - i == 3 && l[i + 2].IsOp("*")) { ItemTypes = null; break; }
            ItemTypes.Add(whole ? c.Type : null);
            i = e < l.Count && l[e].IsOp(",") ? e + 1 : e;
        }
        return sql;
    }

    /// <summary>INSERT: values going into datetime columns are stored as 'yyyy-MM-dd HH:mm:ss.fff'.</summary>
    public string Insert(List<Tok> t)
    {
        var l = Prep(t, out _);
        int i = 1;
        if (i < l.Count && l[i].Is("INTO")) i++;
        if (i >= l.Count || !l[i].IsIdent) throw SqlError.Near(i < l.Count ? l[i].Text ?? "(" : "INSERT");
        var tb = Find(l[i].Text) ?? throw new SqlError("Invalid object name '" + l[i].Text + "'.", 208);
        var sb = new StringBuilder("INSERT INTO " + TSql.Id(tb.Name));
        i++;
        var cols = tb.Cols;
        if (i < l.Count && l[i].Kind == K.Group && !(l[i].Items.Count > 0 && l[i].Items[0].Is("SELECT")))
        {
            cols = TSql.Commas(l[i].Items).Select(c => c.Count == 1 && c[0].IsIdent ? c[0].Text : throw SqlError.Near(",")).ToList();
            sb.Append(" (" + string.Join(", ", cols.Select(TSql.Id)) + ")");
            i++;
        }
        if (i < l.Count && l[i].Is("VALUES"))
        {
            sb.Append(" VALUES ");
            for (i++; i < l.Count; i++)
            {
                if (l[i].IsOp(",")) { sb.Append(", "); continue; }
                if (l[i].Kind != K.Group) throw SqlError.Near(l[i].Text);
                var vals = TSql.Commas(l[i].Items);
                // SQL Server reports error 109 when there are more columns than values and error
                // 110 when there are fewer. This stub always raises the fewer-columns message,
                // 110, for either mismatch.
                if (vals.Count != cols.Count) throw new SqlError("There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 110);
                sb.Append("(" + string.Join(", ", vals.Select((v, k) => Value(tb, cols[k], v))) + ")");
            }
            return sb.ToString();
        }
        return sb + " " + Emit(l.GetRange(i, l.Count - i));
    }

    string Value(Table tb, string col, List<Tok> v)
    {
        if (!tb.Types.TryGetValue(col, out var type)) throw new SqlError("Invalid column name '" + col + "'.", 207);
        var ch = new List<Chain>();
        string s = Emit(v, ch);
        string vt = ch.Count == 1 && ch[0].Start == 0 && ch[0].End == v.Count ? ch[0].Type : null;
        if (TSql.IsDate(type)) return (TSql.Base(type) == "date" ? "t_date(" : "t_dt(") + s + ")";
        if (TSql.IsText(type) && TSql.IsDate(vt)) return $"t_str({s}, 0, 0, -1)";
        // text columns get a decimal with its scale, as SQL Server converts it
        return TSql.IsText(type) && vt != null && !TSql.IsText(vt) && Scale(vt) > 0 ? $"t_str({s}, 0, -1, {(TSql.Base(vt) == "money" ? 2 : Scale(vt))})" : s;
    }

    /// <summary>UPDATE t SET a = x, ... WHERE ...; the values go through Value as in INSERT.</summary>
    public string Update(List<Tok> t)
    {
        var l = Prep(t, out _);
        // SQL Server also accepts UPDATE TOP (n), and an alias declared in a later FROM clause.
        // Here the word after UPDATE must name a table in the schema.
        if (l.Count < 3 || !l[1].IsIdent || !l[2].Is("SET")) throw SqlError.Near(l.Count > 1 ? l[1].Text ?? "(" : "UPDATE");
        var tb = Find(l[1].Text) ?? throw new SqlError("Invalid object name '" + l[1].Text + "'.", 208);
        int e = 3;
        while (e < l.Count && !l[e].Is("WHERE", "FROM")) e++;
        var sets = TSql.Commas(l.GetRange(3, e - 3)).Select(a =>
        {
            int k = a.Count > 2 && a[1].IsOp(".") ? 2 : 0;
            if (a.Count < k + 3 || !a[k].IsIdent || !a[k + 1].IsOp("=")) throw SqlError.Near(a.Count > 0 ? a[0].Text ?? "(" : "SET");
            return TSql.Id(a[k].Text) + " = " + Value(tb, a[k].Text, a.GetRange(k + 2, a.Count - k - 2));
        });
        return "UPDATE " + TSql.Id(tb.Name) + " SET " + string.Join(", ", sets) + (e < l.Count ? " " + Emit(l.GetRange(e, l.Count - e)) : "");
    }

    /// <summary>DELETE [FROM] t [WHERE ...].</summary>
    public string Delete(List<Tok> t)
    {
        var l = Prep(t, out _);
        int i = l.Count > 1 && l[1].Is("FROM") ? 2 : 1;
        if (i >= l.Count || !l[i].IsIdent) throw SqlError.Near("DELETE");
        return "DELETE FROM " + TSql.Id(l[i].Text) + (i + 1 < l.Count ? " " + Emit(l.GetRange(i + 1, l.Count - i - 1)) : "");
    }

    /// <summary>A column of CREATE TABLE or ALTER TABLE ADD: name, type, IDENTITY, NULL, DEFAULT, PRIMARY KEY.</summary>
    public (string Sql, string Name, bool Identity, bool Pk, bool Nullable, bool HasDefault) Column(List<Tok> d, bool identityAsRowid)
    {
        if (d.Count < 2 || !d[0].IsIdent) throw SqlError.Near(d.Count > 0 ? d[0].Text ?? "(" : ",");
        int i = 1;
        string name = d[0].Text, type = TSql.TypeAt(d, ref i), dflt = null;
        bool identity = false, notNull = false, pk = false, unique = false;
        while (i < d.Count)
        {
            var x = d[i];
            // SQL Server honours IDENTITY(seed, increment). This stub skips the group, and a
            // column turned into INTEGER PRIMARY KEY AUTOINCREMENT ignores the seed and increment
            // given there.
            if (x.Is("IDENTITY")) { identity = true; i += i + 1 < d.Count && d[i + 1].Kind == K.Group ? 2 : 1; }
            else if (x.Is("NOT") && i + 1 < d.Count && d[i + 1].Is("NULL")) { notNull = true; i += 2; }
            else if (x.Is("NULL")) i++;
            else if (x.Is("DEFAULT") && IsOperand(d, i + 1)) { var u = Unit(d, i + 1); dflt = u.Text; i = u.End; }
            else if (x.Is("CONSTRAINT") && i + 1 < d.Count) i += 2;
            else if (x.Is("PRIMARY") && i + 1 < d.Count && d[i + 1].Is("KEY")) { pk = true; i += 2; }
            else if (x.Is("UNIQUE")) { unique = true; i++; }
            else if (x.Is("CLUSTERED", "NONCLUSTERED", "ASC", "DESC") || x.Kind == K.Group && pk) i++;
            else if (x.Is("WITH", "ON") && i + 1 < d.Count && (d[i + 1].Kind is K.Group or K.Name || d[i + 1].Is("PRIMARY"))) i += 2;
            else throw SqlError.Near(x.Text ?? "(");
        }
        string sql = TSql.Id(name) + " " + (identity && identityAsRowid ? "INTEGER PRIMARY KEY AUTOINCREMENT" : TSql.SqliteType(type))
            + (notNull ? " NOT NULL" : "") + (dflt != null ? " DEFAULT (" + dflt + ")" : "") + (unique ? " UNIQUE" : "");
        return (sql, name, identity, pk, !notNull, dflt != null);
    }

    /// <summary>CREATE TABLE: IDENTITY becomes SQLite's INTEGER PRIMARY KEY AUTOINCREMENT; another primary key
    /// then becomes UNIQUE. Text columns compare without case, as SQL Server's default collation does.</summary>
    public string CreateTable(List<Tok> t)
    {
        var l = Prep(t, out _);
        if (l.Count < 4 || !l[2].IsIdent || l[3].Kind != K.Group) throw SqlError.Near(l.Count > 2 ? l[2].Text ?? "(" : "TABLE");
        for (int i = 4; i < l.Count; i++)
        {
            if (l[i].Is("ON", "TEXTIMAGE_ON") && i + 1 < l.Count && l[i + 1].Kind is K.Word or K.Name) i++;
            else throw SqlError.Near(l[i].Text ?? "(");
        }
        var defs = TSql.Commas(l[3].Items);
        bool hasIdentity = defs.Any(d => d.Any(x => x.Is("IDENTITY")) && !d[0].Is("CONSTRAINT", "PRIMARY", "UNIQUE"));
        var parts = new List<string>();
        string identity = null;
        foreach (var d in defs)
        {
            if (d.Count > 0 && d[0].Is("CONSTRAINT", "PRIMARY", "UNIQUE"))
            {
                int i = d[0].Is("CONSTRAINT") ? 2 : 0;
                bool pk = i < d.Count && d[i].Is("PRIMARY");
                var g = d.FirstOrDefault(x => x.Kind == K.Group) ?? throw SqlError.Near(d[0].Text);
                var cols = TSql.Commas(g.Items).Select(c => c.Count > 0 && c[0].IsIdent ? c[0].Text : throw SqlError.Near(",")).ToList();
                // A table-level primary key made only of the identity column is dropped, since the
                // AUTOINCREMENT column already serves as the key. With an identity column present,
                // any other primary key becomes UNIQUE instead.
                if (pk && hasIdentity && cols.Count == 1 && cols[0].Equals(identity, StringComparison.OrdinalIgnoreCase)) continue;
                parts.Add((i == 2 ? "CONSTRAINT " + TSql.Id(d[1].Text) + " " : "") + (pk && !hasIdentity ? "PRIMARY KEY" : "UNIQUE") + " (" + string.Join(", ", cols.Select(TSql.Id)) + ")");
                continue;
            }
            var c = Column(d, true);
            if (c.Identity) identity = c.Name;
            parts.Add(c.Sql + (c.Pk && !c.Identity ? (hasIdentity ? " UNIQUE" : " PRIMARY KEY") : ""));
        }
        return "CREATE TABLE " + TSql.Id(l[2].Text) + " (" + string.Join(", ", parts) + ")";
    }
}
