// SQL Server stand-in, not SQL Server: it listens on 127.0.0.1:1433 and speaks the part of TDS 7.4
// that Mono's SqlClient uses for PackageList (PRELOGIN without encryption, LOGIN7, SQL batches and
// sp_executesql RPCs). It does no SQL work itself: each statement goes to PostgreSQL through Npgsql,
// with only the T-SQL forms that LINQ to SQL sends rewritten. Logins are accepted as they come; the
// PostgreSQL connection string is STANDIN_PG, its database the one the login names.
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Npgsql;

var pg = Environment.GetEnvironmentVariable("STANDIN_PG")
    ?? "Host=127.0.0.1;Username=standin;Password=standin;Database=MELSAREL_Automation";
var listener = new TcpListener(IPAddress.Loopback, 1433);
listener.Start();
Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new TdsSession(client, pg).Run());
}

class TdsSession(TcpClient client, string pgConnectionString)
{
    const int PacketSize = 4096;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly NetworkStream stream = client.GetStream();
    NpgsqlConnection pg;
    byte packetId;

    public void Run()
    {
        try
        {
            while (ReadMessage(out byte type, out byte[] msg))
            {
                switch (type)
                {
                    case 0x12: Send(PreLogin()); break;
                    case 0x10: Send(Login(msg)); break;
                    case 0x01: int sqlAt = AllHeaders(msg); Send(Execute(Encoding.Unicode.GetString(msg, sqlAt, msg.Length - sqlAt), [], false)); break;
                    case 0x03: Send(Rpc(msg)); break;
                    case 0x06: var done = new Tokens(); done.Done(0xFD, 0x0020, 0); Send(done); break;
                }
            }
        }
        catch (Exception e) { Console.Error.WriteLine(e.Message); }
        finally { pg?.Dispose(); client.Dispose(); }
    }

    bool ReadMessage(out byte type, out byte[] msg)
    {
        var all = new MemoryStream();
        var header = new byte[8];
        type = 0;
        do
        {
            if (!Fill(header)) { msg = null; return false; }
            type = header[0];
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!Fill(body)) { msg = null; return false; }
            all.Write(body);
        } while ((header[1] & 0x01) == 0);
        msg = all.ToArray();
        return true;
    }

    bool Fill(byte[] buffer)
    {
        for (int read = 0, n; read < buffer.Length; read += n)
            if ((n = stream.Read(buffer, read, buffer.Length - read)) == 0) return false;
        return true;
    }

    void Send(Tokens tokens)
    {
        var data = tokens.ToArray();
        for (int at = 0; at < data.Length || at == 0; at += PacketSize - 8)
        {
            int n = Math.Min(PacketSize - 8, data.Length - at);
            bool last = at + n >= data.Length;
            stream.Write([0x04, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, packetId++, 0]);
            stream.Write(data, at, n);
            if (last) break;
        }
    }

    static int AllHeaders(byte[] msg) => BitConverter.ToInt32(msg, 0);

    static Tokens PreLogin()
    {
        var t = new Tokens();
        // VERSION, ENCRYPTION (not supported), INSTOPT, MARS (off)
        t.Bytes(0x00, 0, 21, 0, 6, 0x01, 0, 27, 0, 1, 0x02, 0, 28, 0, 1, 0x04, 0, 29, 0, 1, 0xFF);
        t.Bytes(10, 50, 0x06, 0x40, 0, 0, 0x02, 0x00, 0x00);
        return t;
    }

    Tokens Login(byte[] msg)
    {
        var t = new Tokens();
        string database = Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, 68), 2 * BitConverter.ToUInt16(msg, 70));
        try
        {
            var builder = new NpgsqlConnectionStringBuilder(pgConnectionString);
            if (database.Length > 0) builder.Database = database;
            pg = new NpgsqlConnection(builder.ConnectionString);
            pg.Open();
        }
        catch (Exception e)
        {
            t.Error(18456, "Login failed: " + e.Message);
            t.Done(0xFD, 0x0002, 0);
            return t;
        }
        t.EnvChange(1, database);
        t.Bytes(0xE3, 8, 0, 7, 5).Bytes(Collation).Bytes(0);
        t.EnvChange(2, "us_english");
        var name = Encoding.Unicode.GetBytes("Microsoft SQL Server");
        t.Bytes(0xAD).U16(10 + name.Length).Bytes(1, 0x74, 0x00, 0x00, 0x04, (byte)(name.Length / 2)).Bytes(name).Bytes(10, 50, 0x06, 0x40);
        t.EnvChange(4, PacketSize.ToString());
        t.Done(0xFD, 0, 0);
        return t;
    }

    Tokens Rpc(byte[] msg)
    {
        var r = new Reader(msg, AllHeaders(msg));
        int nameLength = r.U16();
        string proc = nameLength == 0xFFFF ? (r.U16() == 10 ? "sp_executesql" : "?") : r.Text(nameLength * 2);
        r.U16();
        var args = new List<KeyValuePair<string, object>>();
        while (r.More)
        {
            string name = r.Text(r.U8() * 2);
            r.U8();
            args.Add(new(name, r.Value()));
        }
        if (proc != "sp_executesql")
        {
            var t = new Tokens();
            t.Error(2812, "Could not find stored procedure '" + proc + "'.");
            t.Done(0xFE, 0x0002, 0);
            return t;
        }
        return Execute((string)args[0].Value, args.Skip(2), true);
    }

    Tokens Execute(string sql, IEnumerable<KeyValuePair<string, object>> args, bool rpc)
    {
        var t = new Tokens();
        byte done = (byte)(rpc ? 0xFF : 0xFD);
        try
        {
            using var cmd = new NpgsqlCommand(Translate(sql), pg);
            foreach (var arg in args) cmd.Parameters.AddWithValue(arg.Key.TrimStart('@'), arg.Value ?? DBNull.Value);
            using var reader = cmd.ExecuteReader();
            do
            {
                if (reader.FieldCount == 0) continue;
                var columns = reader.GetColumnSchema();
                t.Bytes(0x81).U16(columns.Count);
                foreach (var c in columns)
                {
                    t.U32(0).U16(0x0001);
                    if (c.DataType == typeof(int) || c.DataType == typeof(long) || c.DataType == typeof(short)) t.Bytes(0x26, (byte)(c.DataType == typeof(int) ? 4 : c.DataType == typeof(long) ? 8 : 2));
                    else if (c.DataType == typeof(bool)) t.Bytes(0x68, 1);
                    else if (c.DataType == typeof(DateTime)) t.Bytes(0x6F, 8);
                    else if (c.DataType == typeof(decimal)) t.Bytes(0x6A, 17, 38, (byte)(c.NumericScale ?? 4));
                    else t.Bytes(0xE7, 0xFF, 0xFF).Bytes(Collation);
                    t.BVarChar(c.ColumnName);
                }
                long rows = 0;
                while (reader.Read())
                {
                    t.Bytes(0xD1);
                    for (int i = 0; i < columns.Count; i++)
                        if (reader.IsDBNull(i)) t.Bytes(Tokens.Plp(columns[i].DataType) ? BitConverter.GetBytes(-1L) : [0]);
                        else t.Value(reader.GetValue(i), columns[i].NumericScale ?? 4);
                    rows++;
                }
                t.Done(done, 0x0011, rows);
            } while (reader.NextResult());
            if (reader.RecordsAffected >= 0) t.Done(done, 0x0011, reader.RecordsAffected);
        }
        catch (Exception e)
        {
            t.Error(50000, e.Message);
            t.Done(done, 0x0003, 0);
        }
        if (!rpc) t.Done(0xFD, 0, 0);
        else t.Bytes(0x79).U32(0).Done(0xFE, 0, 0);
        return t;
    }

    // The T-SQL forms LINQ to SQL sends: [name] quoting, TOP (n), and COUNT(*) read as int.
    static string Translate(string sql)
    {
        sql = Regex.Replace(sql, @"\[([^\]]*)\]", "\"$1\"");
        sql = Regex.Replace(sql, @"\bCOUNT\(\*\)", "CAST(COUNT(*) AS int)", RegexOptions.IgnoreCase);
        var top = Regex.Match(sql, @"\bTOP\s*\(?\s*(\d+)\s*\)?", RegexOptions.IgnoreCase);
        if (top.Success) sql = sql.Remove(top.Index, top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + top.Groups[1].Value;
        return sql;
    }
}

class Reader(byte[] data, int at)
{
    public bool More => at < data.Length;
    public byte U8() => data[at++];
    public int U16() { at += 2; return BitConverter.ToUInt16(data, at - 2); }
    public byte[] Take(int n) { at += n; return data[(at - n)..at]; }
    public string Text(int bytes) => Encoding.Unicode.GetString(Take(bytes));

    // One parameter value after its TYPE_INFO, for the types SqlClient sends for these calls.
    public object Value()
    {
        byte type = U8();
        switch (type)
        {
            case 0x30: return U8();
            case 0x32: return U8() != 0;
            case 0x34: return BitConverter.ToInt16(Take(2));
            case 0x38: return BitConverter.ToInt32(Take(4));
            case 0x7F: return BitConverter.ToInt64(Take(8));
            case 0x26: case 0x68: case 0x6D: case 0x6F:
            {
                U8();
                var v = Take(U8());
                if (v.Length == 0) return null;
                if (type == 0x68) return v[0] != 0;
                if (type == 0x6D) return v.Length == 4 ? BitConverter.ToSingle(v) : BitConverter.ToDouble(v);
                if (type == 0x6F) return DateTime(v);
                return v.Length switch { 1 => v[0], 2 => BitConverter.ToInt16(v), 4 => BitConverter.ToInt32(v), _ => (object)BitConverter.ToInt64(v) };
            }
            case 0x6A: case 0x6C:
            {
                U8(); U8();
                int scale = U8();
                var v = Take(U8());
                if (v.Length == 0) return null;
                var value = (decimal)new BigInteger(v.AsSpan(1), isUnsigned: true) / (decimal)BigInteger.Pow(10, scale);
                return v[0] == 1 ? value : -value;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF:
            {
                int max = U16();
                Take(5);
                byte[] v;
                if (max == 0xFFFF)
                {
                    at += 8;
                    if (BitConverter.ToInt64(data, at - 8) == -1) return null;
                    var chunks = new MemoryStream();
                    for (int n; (n = BitConverter.ToInt32(Take(4))) != 0;) chunks.Write(Take(n));
                    v = chunks.ToArray();
                }
                else
                {
                    int n = U16();
                    if (n == 0xFFFF) return null;
                    v = Take(n);
                }
                return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(v) : Encoding.Latin1.GetString(v);
            }
            default: throw new NotSupportedException($"TDS type 0x{type:X2} is not supported by the stand-in");
        }
    }

    static DateTime DateTime(byte[] v) =>
        new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(v, 4) / 0.3));
}

class Tokens
{
    readonly MemoryStream data = new();
    public byte[] ToArray() => data.ToArray();
    public Tokens Bytes(params byte[] b) { data.Write(b); return this; }
    public Tokens U16(int v) => Bytes(BitConverter.GetBytes((ushort)v));
    public Tokens U32(int v) => Bytes(BitConverter.GetBytes(v));
    public Tokens BVarChar(string s) => Bytes((byte)s.Length).Bytes(Encoding.Unicode.GetBytes(s));

    public void EnvChange(byte type, string value)
    {
        var v = Encoding.Unicode.GetBytes(value);
        Bytes(0xE3).U16(3 + v.Length).Bytes(type, (byte)value.Length).Bytes(v).Bytes(0);
    }

    public Tokens Done(byte token, int status, long rows) => Bytes(token).U16(status).U16(0).Bytes(BitConverter.GetBytes(rows));

    public void Error(int number, string message)
    {
        var text = Encoding.Unicode.GetBytes(message);
        var server = Encoding.Unicode.GetBytes("standin");
        Bytes(0xAA).U16(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4);
        U32(number).Bytes(1, 16).U16(message.Length).Bytes(text).BVarChar("standin").Bytes(0).U32(1);
    }

    // Every column type other than these goes out as nvarchar(max), in PLP chunks.
    public static bool Plp(Type t) =>
        !(t == typeof(int) || t == typeof(long) || t == typeof(short) || t == typeof(bool) || t == typeof(DateTime) || t == typeof(decimal));

    // One ROW value in the type that the column metadata gave it.
    public void Value(object v, int scale)
    {
        switch (v)
        {
            case int i: Bytes(4).U32(i); break;
            case long l: Bytes(8).Bytes(BitConverter.GetBytes(l)); break;
            case short s: Bytes(2).Bytes(BitConverter.GetBytes(s)); break;
            case bool b: Bytes(1, (byte)(b ? 1 : 0)); break;
            case DateTime d:
                Bytes(8).U32((d.Date - new DateTime(1900, 1, 1)).Days).Bytes(BitConverter.GetBytes((uint)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3)));
                break;
            case decimal m:
                var magnitude = new BigInteger(Math.Round(Math.Abs(m) * (decimal)BigInteger.Pow(10, scale))).ToByteArray(isUnsigned: true);
                Bytes(17, (byte)(m < 0 ? 0 : 1)).Bytes(magnitude).Bytes(new byte[16 - magnitude.Length]);
                break;
            default:
                var text = Encoding.Unicode.GetBytes(v.ToString());
                Bytes(BitConverter.GetBytes((long)text.Length));
                if (text.Length > 0) U32(text.Length).Bytes(text);
                U32(0);
                break;
        }
    }
}
