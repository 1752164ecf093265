// Stand-in for SQL Server, used because no SQL Server can be had here. It speaks TDS 7.4 as
// System.Data.SqlClient does (no encryption, SQL Server logins) and runs the T-SQL it gets,
// rewritten by TSql.cs, on PostgreSQL, whose catalog catalog.sql lays out.
// Settings: settings.json beside the program; SQLSTUB_PORT, SQLSTUB_LOGIN, SQLSTUB_PASSWORD and
// SQLSTUB_POSTGRES override them.
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.Json;
using Npgsql;

var json = JsonDocument.Parse(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "settings.json")),
    new JsonDocumentOptions { CommentHandling = JsonCommentHandling.Skip }).RootElement;
string Setting(string key) => Environment.GetEnvironmentVariable("SQLSTUB_" + key.ToUpperInvariant()) ?? json.GetProperty(key).ToString();
var settings = new Settings(Setting("login"), Setting("password"), NpgsqlDataSource.Create(Setting("postgres")));
var listener = new TcpListener(IPAddress.Loopback, int.Parse(Setting("port")));
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + Setting("port"));
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Factory.StartNew(new Session(client, settings).Run, TaskCreationOptions.LongRunning);
}

record Settings(string Login, string Password, NpgsqlDataSource Postgres);

/// <summary>One client: its TDS conversation and its own PostgreSQL session.</summary>
partial class Session(TcpClient client, Settings settings)
{
    static int lastSpid = 50;
    readonly int spid = Interlocked.Increment(ref lastSpid);
    readonly NetworkStream net = client.GetStream();
    NpgsqlConnection pg;
    int packetSize = 4096;
    byte packetId;
    string loginDatabase;

    public void Run()
    {
        try
        {
            while (Serve()) { }
        }
        catch (Exception e) when (e is IOException or EndOfStreamException or SocketException) { }
        catch (Exception e) { Console.Error.WriteLine(e); }
        finally
        {
            pg?.Dispose();
            client.Dispose();
        }
    }

    /// <summary>Reads one message, over as many packets as it takes, and answers it.</summary>
    bool Serve()
    {
        var message = new MemoryStream();
        var header = new byte[8];
        int status = -1;
        do
        {
            net.ReadExactly(header);
            if (status < 0) status = header[1];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            net.ReadExactly(body);
            message.Write(body);
        } while ((header[1] & 1) == 0);
        byte[] data = message.ToArray();
        var w = new W();
        // the reset-connection bit of a pooled connection's next request
        if ((status & 8) != 0 && loginDatabase != null) UseDatabase(loginDatabase);
        switch (header[0])
        {
            case 0x12: Prelogin(w); break;
            case 0x10: if (!Login(data, w)) { Send(w); return false; } break;
            case 0x01: Run(Encoding.Unicode.GetString(data, BitConverter.ToInt32(data), data.Length - BitConverter.ToInt32(data)), new(), false, w); break;
            case 0x03: Rpc(new R(data, BitConverter.ToInt32(data)), w); break;
            case 0x06: w.Done(0xFD, 0x20, 0, 0); break; // attention: the request before it has been answered in full
            default: return false;
        }
        Send(w);
        return true;
    }

    void Send(W w)
    {
        byte[] d = w.ToArray();
        int off = 0;
        do
        {
            int n = Math.Min(packetSize - 8, d.Length - off);
            var p = new byte[n + 8];
            p[0] = 4;
            p[1] = (byte)(off + n == d.Length ? 1 : 0);
            p[2] = (byte)((n + 8) >> 8);
            p[3] = (byte)(n + 8);
            p[4] = (byte)(spid >> 8);
            p[5] = (byte)spid;
            p[6] = ++packetId;
            Buffer.BlockCopy(d, off, p, 8, n);
            net.Write(p);
            off += n;
        } while (off < d.Length);
    }

    /// <summary>
    /// This stub always reports that it has no encryption, unlike SQL Server, which can offer it,
    /// so a client that demands encryption cannot connect.
    /// </summary>
    static void Prelogin(W w)
    {
        // VERSION 16.0.1000, ENCRYPTION = ENCRYPT_NOT_SUP, INSTOPT, THREADID, MARS off
        byte[][] options = [[16, 0, 0x03, 0xE8, 0, 0], [2], [0], [], [0]];
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.U8(i);
            w.U8(offset >> 8); w.U8(offset);
            w.U8(0); w.U8(options[i].Length);
            offset += options[i].Length;
        }
        w.U8(0xFF);
        foreach (var o in options) w.Write(o);
    }

    bool Login(byte[] d, W w)
    {
        string Field(int at) => Encoding.Unicode.GetString(d, BitConverter.ToUInt16(d, at), BitConverter.ToUInt16(d, at + 2) * 2);
        packetSize = (int)Math.Clamp(BitConverter.ToUInt32(d, 8), 512, 32767);
        string user = Field(40), database = Field(68);
        // the password's bytes have their nibbles swapped and are xored with 0xA5
        byte[] pw = d.AsSpan(BitConverter.ToUInt16(d, 44), BitConverter.ToUInt16(d, 46) * 2).ToArray();
        for (int i = 0; i < pw.Length; i++) pw[i] = (byte)((pw[i] ^ 0xA5) << 4 | (pw[i] ^ 0xA5) >> 4);
        // Only the single login from the settings is accepted, with its name compared without
        // regard to case and its password compared exactly.
        if (!user.Equals(settings.Login, StringComparison.OrdinalIgnoreCase) || Encoding.Unicode.GetString(pw) != settings.Password)
        {
            w.Message(0xAA, 18456, 14, $"Login failed for user '{user}'.");
            w.Done(0xFD, 2, 0, 0);
            return false;
        }
        pg = settings.Postgres.OpenConnection();
        // An empty database name opens master in this stub, whereas SQL Server opens the login's
        // default database.
        string name = UseDatabase(database == "" ? "master" : database);
        if (name == null)
        {
            w.Message(0xAA, 4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.");
            w.Message(0xAA, 18456, 14, $"Login failed for user '{user}'.");
            w.Done(0xFD, 2, 0, 0);
            return false;
        }
        loginDatabase = name;
        w.EnvChange(1, name, "master");
        w.Message(0xAB, 5701, 0, $"Changed database context to '{name}'.");
        w.U8(0xE3); w.U16(8); w.U8(7); w.U8(5); w.Write(W.Collation); w.U8(0);
        string program = "Microsoft SQL Server";
        // The reply claims TDS 7.4 whatever version the client asked for, whereas SQL Server
        // answers with the version it agrees to.
        w.U8(0xAD); w.U16(10 + program.Length * 2); w.U8(1);
        w.Write([0x74, 0, 0, 4]); // TDS 7.4
        w.BVar(program);
        w.Write([16, 0, 0x03, 0xE8]);
        w.EnvChange(4, packetSize.ToString(), "4096");
        w.Done(0xFD, 0, 0, 0);
        return true;
    }

    /// <summary>RPC sp_executesql: @stmt, @params, then the values of the parameters.</summary>
    void Rpc(R r, W w)
    {
        try
        {
            int length = r.U16();
            // Only sp_executesql is run, whether it is named or given by its number 10; any other
            // procedure gets error 2812, which SQL Server gives only for a procedure that does not
            // exist.
            string proc = length == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Text(length * 2);
            r.U16();
            var args = new List<(string Name, Var Value)>();
            while (r.More && r.Peek != 0x80 && r.Peek != 0xFF)
            {
                string name = r.Text(r.U8() * 2);
                r.U8();
                args.Add((name.ToLowerInvariant(), r.Value()));
            }
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0 || args[0].Value.Value is not string stmt)
                throw new TSqlError(2812, $"Could not find stored procedure '{proc}'.");
            Run(stmt, args.Skip(2).ToDictionary(a => a.Name, a => a.Value), true, w);
        }
        catch (TSqlError e)
        {
            w.Message(0xAA, e.Number, e.Severity, e.Message);
            w.Done(0xFE, 2, 0, 0);
        }
    }
}

/// <summary>A T-SQL variable or parameter.</summary>
class Var(NpgsqlTypes.NpgsqlDbType type, object value)
{
    public NpgsqlTypes.NpgsqlDbType Type = type;
    public object Value = value;
}

/// <summary>Writes TDS tokens.</summary>
class W : MemoryStream
{
    // SQL_Latin1_General_CP1_CI_AS
    public static readonly byte[] Collation = [0x09, 0x04, 0xD0, 0x00, 0x34];
    long lastDone = -1;

    public void U8(int v) => WriteByte((byte)v);
    public void U16(int v) => Write(BitConverter.GetBytes((ushort)v));
    public void U32(long v) => Write(BitConverter.GetBytes((uint)v));
    public void U64(ulong v) => Write(BitConverter.GetBytes(v));
    public void BVar(string s) { U8(s.Length); Write(Encoding.Unicode.GetBytes(s)); }

    public void EnvChange(int type, string now, string before)
    {
        U8(0xE3); U16(3 + 2 * (now.Length + before.Length)); U8(type); BVar(now); BVar(before);
    }

    /// <summary>An ERROR (0xAA) or INFO (0xAB) token.</summary>
    public void Message(int token, int number, int severity, string text)
    {
        const string server = "SQLSTUB";
        U8(token); U16(14 + 2 * (text.Length + server.Length));
        U32(number); U8(1); U8(severity);
        U16(text.Length); Write(Encoding.Unicode.GetBytes(text));
        BVar(server); BVar("");
        U32(1);
    }

    /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
    public void Done(int token, int status, int command, long count)
    {
        lastDone = Length;
        U8(token); U16(status); U16(command); U64((ulong)count);
    }

    /// <summary>Clears DONE_MORE on the last DONE: the batch ends there.</summary>
    public void EndBatch()
    {
        if (lastDone < 0) { Done(0xFD, 0, 0, 0); return; }
        GetBuffer()[lastDone + 1] &= 0xFE;
    }

    public void Rewind(long at)
    {
        SetLength(at);
        if (lastDone >= at) lastDone = -1;
    }

    public void Plp(byte[] b)
    {
        if (b == null) { U64(ulong.MaxValue); return; }
        U64((ulong)b.Length);
        if (b.Length > 0) { U32(b.Length); Write(b); }
        U32(0);
    }
}

/// <summary>Reads a request's payload.</summary>
class R(byte[] d, int at)
{
    public bool More => at < d.Length;
    public byte Peek => d[at];
    public byte U8() => d[at++];
    public int U16() { at += 2; return BitConverter.ToUInt16(d, at - 2); }
    public uint U32() { at += 4; return BitConverter.ToUInt32(d, at - 4); }
    public byte[] Bytes(int n) { at += n; return d[(at - n)..at]; }
    public string Text(int bytes) => Encoding.Unicode.GetString(Bytes(bytes));

    byte[] Plp()
    {
        at += 8;
        if (BitConverter.ToUInt64(d, at - 8) == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (uint n; (n = U32()) != 0;) m.Write(Bytes((int)n));
        return m.ToArray();
    }

    /// <summary>A parameter's TYPE_INFO and value.</summary>
    public Var Value()
    {
        byte type = U8();
        switch (type)
        {
            case 0x26 or 0x68 or 0x6D or 0x24 or 0x6F: // INTN, BITN, FLTN, GUID, DATETIMN
                int max = U8();
                byte[] b = Bytes(U8());
                var t = type switch
                {
                    0x68 => NpgsqlTypes.NpgsqlDbType.Boolean,
                    0x6D => NpgsqlTypes.NpgsqlDbType.Double,
                    0x24 => NpgsqlTypes.NpgsqlDbType.Uuid,
                    0x6F => NpgsqlTypes.NpgsqlDbType.Timestamp,
                    _ => max == 8 ? NpgsqlTypes.NpgsqlDbType.Bigint : max == 4 ? NpgsqlTypes.NpgsqlDbType.Integer : NpgsqlTypes.NpgsqlDbType.Smallint,
                };
                object v = b.Length == 0 ? null : type switch
                {
                    0x68 => b[0] != 0,
                    0x6D => b.Length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b),
                    0x24 => new Guid(b),
                    0x6F => b.Length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(b, 4) / 0.3)),
                    _ => b.Length switch { 1 => (short)b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => BitConverter.ToInt64(b) },
                };
                return new Var(t, v);
            case 0xE7 or 0xEF or 0xA7 or 0xAF or 0xA5 or 0xAD or 0x63 or 0x23: // (n)(var)char, var/binary, (n)text
                bool text = type is 0x63 or 0x23;
                int size = text ? (int)U32() : U16();
                if (type is not (0xA5 or 0xAD)) Bytes(5);
                int n = text ? (int)U32() : size == 0xFFFF ? -2 : U16();
                byte[] s = n == -2 ? Plp() : n == -1 || n == 0xFFFF ? null : Bytes(n);
                if (type is 0xA5 or 0xAD) return new Var(NpgsqlTypes.NpgsqlDbType.Bytea, s);
                return new Var(NpgsqlTypes.NpgsqlDbType.Text, s == null ? null : type is 0xE7 or 0xEF or 0x63 ? Encoding.Unicode.GetString(s) : Encoding.Latin1.GetString(s));
            default:
                // SQL Server reads every TDS type, but this stub reads only those above; any other
                // type, such as decimal, fails the call with error 8016.
                throw new TSqlError(8016, $"The incoming RPC request has a parameter of type 0x{type:X2} that this stand-in does not read.");
        }
    }
}
