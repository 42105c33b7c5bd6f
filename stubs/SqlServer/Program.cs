// Stands in for Microsoft SQL Server, which this machine cannot have. It speaks the server side of TDS 7.4 as
// far as Mono's System.Data.SqlClient uses it (PRELOGIN without encryption, LOGIN7, SQL batches, sp_executesql
// RPCs, results and errors) and hands the T-SQL, translated, to SQLite: one file per database, DIR/<db>.sqlite,
// made on first use by running the --init script. Listens on 127.0.0.1 only.
// Run: dotnet run --project stubs/SqlServer -- --port P --data DIR --init FILE
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStub;

static class Program
{
    static int Main(string[] args)
    {
        string Arg(string name) => Array.IndexOf(args, name) is int i && i >= 0 && i + 1 < args.Length ? args[i + 1] : null;
        if (!int.TryParse(Arg("--port"), out int port) || Arg("--data") == null || Arg("--init") == null)
        {
            Console.Error.WriteLine("usage: SqlServer --port P --data DIR --init FILE");
            return 2;
        }
        string dir = Path.GetFullPath(Arg("--data")), init = Path.GetFullPath(Arg("--init"));
        Directory.CreateDirectory(dir);
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", databases in " + dir);
        while (true)
        {
            var client = listener.AcceptTcpClient();
            new Thread(() => new Session(client, dir, init).Serve()) { IsBackground = true }.Start();
        }
    }
}

/// <summary>Writes TDS tokens into a message and sends it as packets.</summary>
sealed class Tds
{
    readonly Stream net;
    readonly MemoryStream buf = new();
    public int PacketSize = 4096;

    public Tds(Stream net) { this.net = net; }

    public void B(int v) => buf.WriteByte((byte)v);
    public void U16(int v) { B(v); B(v >> 8); }
    public void I32(int v) { U16(v); U16(v >> 16); }
    public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
    public void Raw(byte[] b) => buf.Write(b);
    public void BVar(string s) { B(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
    public void UsVar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

    /// <summary>A token whose body is preceded by its length in two bytes.</summary>
    public void Token(int token, Action body)
    {
        B(token);
        long at = buf.Position;
        U16(0);
        body();
        long end = buf.Position;
        buf.Position = at;
        U16((int)(end - at - 2));
        buf.Position = end;
    }

    public void Send(byte type = 4)
    {
        var data = buf.ToArray();
        buf.SetLength(0);
        int max = PacketSize - 8, id = 1;
        for (int off = 0; ; off += max)
        {
            int n = Math.Min(max, data.Length - off), len = n + 8;
            bool last = off + n >= data.Length;
            net.Write(new byte[] { type, (byte)(last ? 1 : 0), (byte)(len >> 8), (byte)len, 0, 0, (byte)id++, 0 });
            net.Write(data, off, n);
            if (last) break;
        }
        net.Flush();
    }

    /// <summary>Reads one message (its packets up to end-of-message); null data when the client has gone.</summary>
    public (byte Type, byte[] Data) Read()
    {
        var ms = new MemoryStream();
        var h = new byte[8];
        while (true)
        {
            if (!Fill(h)) return (0, null);
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(body)) return (0, null);
            ms.Write(body);
            if ((h[1] & 1) != 0) return (h[0], ms.ToArray());
        }
    }

    bool Fill(byte[] b)
    {
        for (int off = 0; off < b.Length;)
        {
            int n = net.Read(b, off, b.Length - off);
            if (n <= 0) return false;
            off += n;
        }
        return true;
    }
}

/// <summary>Reads the fields of a client message.</summary>
sealed class Rd
{
    readonly byte[] d;
    public int Pos;

    public Rd(byte[] data, int pos) { d = data; Pos = pos; }

    public bool More => Pos < d.Length;
    public int B() => d[Pos++];
    public int U16() { int v = BitConverter.ToUInt16(d, Pos); Pos += 2; return v; }
    public int I32() { int v = BitConverter.ToInt32(d, Pos); Pos += 4; return v; }
    public byte[] Bytes(int n) { var b = d[Pos..(Pos + n)]; Pos += n; return b; }
    public string BVar() => Encoding.Unicode.GetString(Bytes(B() * 2));
    public byte[] Short() { int n = U16(); return n == 0xFFFF ? null : Bytes(n); }

    /// <summary>A PLP value (the max types): total length, then chunks up to a zero chunk.</summary>
    public byte[] Plp()
    {
        ulong total = BitConverter.ToUInt64(d, Pos);
        Pos += 8;
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int n; (n = I32()) != 0;) ms.Write(Bytes(n));
        return ms.ToArray();
    }
}

/// <summary>One client connection: login, then batches and sp_executesql calls, answered in order.</summary>
sealed class Session : ISink
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly TcpClient client;
    readonly Tds tds;
    readonly string dir, init;
    Database db;
    bool rpc;

    public Session(TcpClient client, string dir, string init)
    {
        this.client = client;
        this.dir = dir;
        this.init = init;
        tds = new Tds(client.GetStream());
    }

    public void Serve()
    {
        try
        {
            while (true)
            {
                var (type, data) = tds.Read();
                if (data == null) return;
                switch (type)
                {
                    case 0x12: PreLogin(); break;
                    case 0x10: Login(data); break;
                    case 0x01: Batch(Encoding.Unicode.GetString(data, Headers(data), data.Length - Headers(data)), null); break;
                    case 0x03: Rpc(data); break;
                    // An attention message is answered at once with a DONE carrying the attention
                    // flag, and nothing is cancelled, because every request has already run to
                    // completion before the next message is read. Real SQL Server stops the
                    // running batch first.
                    case 0x06: Done(0xFD, 0x20, 0, 0); tds.Send(); break;
                    default: Fail(new SqlError("The SQL Server stand-in does not handle TDS messages of type " + type + ".")); break;
                }
            }
        }
        catch (Exception e) when (e is not IOException)
        {
            Console.Error.WriteLine("connection dropped: " + e.Message);
        }
        catch (IOException)
        {
        }
        finally
        {
            db?.Dispose();
            client.Dispose();
        }
    }

    static int Headers(byte[] d) => d.Length >= 4 ? BitConverter.ToInt32(d, 0) : 0;

    void PreLogin()
    {
        // VERSION 13.0, ENCRYPTION 2 (not supported), INSTOPT 0, THREADID empty, MARS 0
        tds.Raw(new byte[] { 0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF,
            13, 0, 0x10, 0, 0, 0, 2, 0, 0 });
        tds.Send();
    }

    void Login(byte[] d)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        // Only the database name is read from LOGIN7, and the user name and password are never
        // checked, so every login succeeds as long as the database opens. Real SQL Server
        // authenticates the login and refuses bad credentials with error 18456.
        string name = Field(68);
        // An empty database name falls back to master in this stub. Real SQL Server uses the
        // default database stored on the login instead.
        if (name == "") name = "master";
        try
        {
            db = Database.Open(dir, name, init);
        }
        catch (Exception e)
        {
            Fail(e as SqlError ?? new SqlError(e.Message, 4060));
            return;
        }
        EnvChange(1, name, "master");
        tds.Token(0xE3, () => { tds.B(7); tds.B(5); tds.Raw(Collation); tds.B(0); });
        tds.Token(0xAD, () =>
        {
            tds.B(1);
            tds.Raw(new byte[] { 0x74, 0, 0, 4 });
            tds.BVar("Microsoft SQL Server");
            tds.Raw(new byte[] { 13, 0, 0x10, 0 });
        });
        tds.PacketSize = Math.Clamp(BitConverter.ToInt32(d, 8), 512, 32767);
        EnvChange(4, tds.PacketSize.ToString(), "4096");
        Done(0xFD, 0, 0, 0);
        tds.Send();
    }

    void EnvChange(int type, string now, string old) => tds.Token(0xE3, () => { tds.B(type); tds.BVar(now); tds.BVar(old); });

    void Fail(SqlError e)
    {
        Error(e);
        Done(0xFD, 2, 0, 0);
        tds.Send();
    }

    void Error(SqlError e)
    {
        Console.Error.WriteLine("error " + e.Number + ": " + e.Message);
        tds.Token(0xAA, () =>
        {
            tds.I32(e.Number);
            tds.B(1);
            tds.B(16);
            tds.UsVar(e.Message);
            tds.BVar("SQLSTUB");
            tds.BVar("");
            tds.I32(1);
        });
    }

    void Done(int token, int status, int command, long count)
    {
        tds.B(token);
        tds.U16(status);
        tds.U16(command);
        tds.I64(count);
    }

    /// <summary>An RPC: only sp_executesql, whose parameters are the statement, the declarations, then the values.</summary>
    void Rpc(byte[] data)
    {
        var r = new Rd(data, Headers(data));
        var list = new List<(string Name, Param P)>();
        try
        {
            int len = r.U16();
            if (len == 0xFFFF ? r.U16() != 10 : !Encoding.Unicode.GetString(r.Bytes(len * 2)).Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new SqlError("The SQL Server stand-in runs no stored procedure but sp_executesql.", 2812);
            r.U16();
            while (r.More)
            {
                string name = r.BVar();
                r.B();
                list.Add((name, ReadParam(r)));
            }
            if (list.Count == 0 || list[0].P.Value is not string) throw new SqlError("sp_executesql expects a statement.", 214);
        }
        catch (Exception e)
        {
            Fail(e as SqlError ?? new SqlError("Bad RPC request: " + e.Message));
            return;
        }
        var pars = new Dictionary<string, Param>(StringComparer.OrdinalIgnoreCase);
        foreach (var (name, p) in list.Skip(2)) pars[name] = p;
        Batch((string)list[0].P.Value, pars);
    }

    static Param ReadParam(Rd r)
    {
        int t = r.B();
        switch (t)
        {
            case 0x26:
            {
                int max = r.B(), n = r.B();
                object v = n switch { 0 => null, 1 => (long)r.B(), 2 => (long)(short)r.U16(), 4 => (long)r.I32(), _ => BitConverter.ToInt64(r.Bytes(8)) };
                return new Param(v, max switch { 1 => "tinyint", 2 => "smallint", 4 => "int", _ => "bigint" });
            }
            case 0x68:
            {
                r.B();
                return new Param(r.B() == 0 ? null : (long)r.B(), "bit");
            }
            case 0x6D:
            {
                r.B();
                int n = r.B();
                return new Param(n == 0 ? null : n == 4 ? (double)BitConverter.ToSingle(r.Bytes(4)) : BitConverter.ToDouble(r.Bytes(8)), "float");
            }
            case 0x6A: case 0x6C:
            {
                r.B();
                int prec = r.B(), scale = r.B(), n = r.B();
                string type = $"decimal({prec},{scale})";
                if (n == 0) return new Param(null, type);
                bool negative = r.B() == 0;
                var b = new byte[16];
                Array.Copy(r.Bytes(n - 1), b, Math.Min(n - 1, 12));
                return new Param(new decimal(BitConverter.ToInt32(b, 0), BitConverter.ToInt32(b, 4), BitConverter.ToInt32(b, 8), negative, (byte)scale), type);
            }
            case 0x6E:
            {
                r.B();
                int n = r.B();
                if (n == 0) return new Param(null, "money");
                long v = n == 4 ? r.I32() : (long)r.I32() << 32 | (uint)r.I32();
                return new Param(v / 10000m, "money");
            }
            case 0x6F:
            {
                r.B();
                int n = r.B();
                var day0 = new DateTime(1900, 1, 1);
                if (n == 0) return new Param(null, "datetime");
                if (n == 4) return new Param(day0.AddDays(r.U16()).AddMinutes(r.U16()), "datetime");
                int days = r.I32();
                return new Param(day0.AddDays(days).AddMilliseconds(Math.Round((uint)r.I32() * 10 / 3.0)), "datetime");
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                int max = r.U16();
                r.Bytes(5);
                var b = max == 0xFFFF ? r.Plp() : r.Short();
                bool uni = t is 0xE7 or 0xEF;
                return new Param(b == null ? null : uni ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b), uni ? "nvarchar" : "varchar");
            }
            case 0xA5: case 0xAD:
                return new Param(r.U16() == 0xFFFF ? r.Plp() : r.Short(), "varbinary");
            case 0x63: case 0x23: case 0x22:
            {
                r.I32();
                if (t != 0x22) r.Bytes(5);
                int n = r.I32();
                var b = n < 0 ? null : r.Bytes(n);
                return new Param(b == null ? null : t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b), t == 0x22 ? "varbinary" : "nvarchar");
            }
        }
        throw new SqlError("The SQL Server stand-in does not take parameters of TDS type 0x" + t.ToString("X2") + ".");
    }

    /// <summary>Runs a batch (pars null) or an sp_executesql statement and answers it; an error ends it.</summary>
    void Batch(string sql, Dictionary<string, Param> pars)
    {
        rpc = pars != null;
        bool failed = false;
        try
        {
            if (db == null) throw new SqlError("The client has not logged in.", 18456);
            db.Run(sql, pars ?? new(), this);
        }
        catch (Exception e)
        {
            // Any exception ends the whole batch here. Real SQL Server runs on past many
            // severity-16 statement errors unless XACT_ABORT or the error itself stops the batch.
            Error(e as SqlError ?? new SqlError(e.Message));
            Console.Error.WriteLine("  in: " + sql);
            failed = true;
        }
        if (rpc)
        {
            tds.B(0x79);
            tds.I32(failed ? -6 : 0);
            Done(0xFE, failed ? 2 : 0, 0, 0);
        }
        else Done(0xFD, failed ? 2 : 0, 0, 0);
        tds.Send();
    }

    public void Done(long count, ushort command) => Done(rpc ? 0xFF : 0xFD, count >= 0 ? 0x11 : 0x01, command, Math.Max(count, 0));

    /// <summary>COLMETADATA and ROW tokens for a result set.</summary>
    public void Rows(ResultSet r)
    {
        int n = r.Cols.Count;
        var plp = new bool[n];
        tds.B(0x81);
        tds.U16(n);
        for (int i = 0; i < n; i++)
        {
            var c = r.Cols[i];
            tds.I32(0);
            // Every column is flagged as nullable and given user type 0, whatever its real
            // definition. Real SQL Server reports the column's actual nullability and flags.
            tds.U16(1);
            switch (c.Type)
            {
                case SqlType.Int: tds.B(0x26); tds.B(4); break;
                case SqlType.BigInt: tds.B(0x26); tds.B(8); break;
                case SqlType.Bit: tds.B(0x68); tds.B(1); break;
                case SqlType.Float: tds.B(0x6D); tds.B(8); break;
                case SqlType.Decimal: tds.B(0x6A); tds.B(17); tds.B(c.Precision); tds.B(c.Scale); break;
                case SqlType.Money: tds.B(0x6E); tds.B(8); break;
                case SqlType.DateTime: tds.B(0x6F); tds.B(8); break;
                case SqlType.VarBinary: tds.B(0xA5); tds.U16(0xFFFF); plp[i] = true; break;
                default:
                    // String columns are always sent as nvarchar. They become nvarchar(max) only
                    // when some value in this result set is longer than 4000 characters, and
                    // otherwise nvarchar(4000). Real SQL Server sends each column's declared type
                    // and length, whatever the data holds.
                    plp[i] = r.Rows.Any(row => row[i] is string s && s.Length > 4000);
                    tds.B(0xE7);
                    tds.U16(plp[i] ? 0xFFFF : 8000);
                    tds.Raw(Collation);
                    break;
            }
            tds.BVar(c.Name);
        }
        foreach (var row in r.Rows)
        {
            tds.B(0xD1);
            for (int i = 0; i < n; i++) Value(row[i], r.Cols[i], plp[i]);
        }
    }

    void Value(object v, Column c, bool plp)
    {
        if (plp || c.Type == SqlType.NVarChar)
        {
            var b = v == null ? null : v as byte[] ?? Encoding.Unicode.GetBytes((string)v);
            if (!plp) { tds.U16(b == null ? 0xFFFF : b.Length); if (b != null) tds.Raw(b); return; }
            if (b == null) { tds.I64(-1); return; }
            tds.I64(b.Length);
            if (b.Length > 0) { tds.I32(b.Length); tds.Raw(b); }
            tds.I32(0);
            return;
        }
        if (v == null) { tds.B(0); return; }
        switch (c.Type)
        {
            case SqlType.Int: tds.B(4); tds.I32((int)(long)v); break;
            case SqlType.BigInt: tds.B(8); tds.I64((long)v); break;
            case SqlType.Bit: tds.B(1); tds.B((bool)v ? 1 : 0); break;
            case SqlType.Float: tds.B(8); tds.I64(BitConverter.DoubleToInt64Bits((double)v)); break;
            case SqlType.Money:
            {
                long m = (long)Math.Round((decimal)v * 10000m);
                tds.B(8);
                tds.I32((int)(m >> 32));
                tds.I32((int)m);
                break;
            }
            case SqlType.Decimal:
            {
                decimal m = (decimal)v;
                decimal whole = decimal.Truncate(Math.Abs(m) * (decimal)Math.Pow(10, c.Scale));
                var bits = decimal.GetBits(whole);
                tds.B(17);
                tds.B(m < 0 ? 0 : 1);
                tds.I32(bits[0]);
                tds.I32(bits[1]);
                tds.I32(bits[2]);
                tds.I32(0);
                break;
            }
            case SqlType.DateTime:
            {
                var d = (DateTime)v;
                var day0 = new DateTime(1900, 1, 1);
                long ticks = (long)Math.Round(d.TimeOfDay.Ticks / 10000.0 * 0.3);
                int days = (d.Date - day0).Days;
                if (ticks >= 25920000) { days++; ticks = 0; }
                tds.B(8);
                tds.I32(days);
                tds.I32((int)ticks);
                break;
            }
        }
    }
}
