// A stand-in for SQL Server, not SQL Server itself: it listens on 127.0.0.1, speaks SQL Server's wire
// protocol (TDS 7.4) to Mono's System.Data.SqlClient as far as SponsorSkilte's model needs it, and hands
// the SQL to SQLite. Usage: SqlServer <database file> <schema.sql> [more.sql ...] [--port N]
// The schema runs when the database file is new; further .sql files run at every start.
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

var port = 1433;
var files = new List<string>();
for (int i = 0; i < args.Length; i++)
{
    if (args[i] == "--port") port = int.Parse(args[++i]);
    else files.Add(args[i]);
}
bool isNew = !File.Exists(files[0]);
var db = new SqliteConnection("Data Source=" + files[0]);
db.Open();
db.CreateCollation("SQL_Latin1_General_CP1_CS_AS", string.CompareOrdinal);
for (int i = isNew ? 1 : 2; i < files.Count; i++)
{
    using var cmd = db.CreateCommand();
    cmd.CommandText = Tds.ToSqlite(File.ReadAllText(files[i]));
    cmd.ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, port);
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1,{port}, database {files[0]}");
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new Tds(client.GetStream(), db).Serve()) { IsBackground = true }.Start();
}

class Tds(Stream net, SqliteConnection db)
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly MemoryStream o = new();

    // T-SQL as SQLite reads it: parameter names match regardless of case, and (max) is no length.
    public static string ToSqlite(string sql) =>
        Regex.Replace(Regex.Replace(sql, @"\(max\)", "", RegexOptions.IgnoreCase), @"@\w+", m => m.Value.ToLowerInvariant());

    public void Serve()
    {
        try
        {
            while (true)
            {
                var (type, m) = ReadMessage();
                if (type == 0x12) PreLogin();
                else if (type == 0x10) Login();
                else
                {
                    var r = new BinaryReader(new MemoryStream(m), Encoding.Unicode);
                    r.BaseStream.Position = r.ReadInt32(); // ALL_HEADERS
                    if (type == 0x01) Run(new string(r.ReadChars((m.Length - (int)r.BaseStream.Position) / 2)), new(), false);
                    else if (type == 0x03) Rpc(r);
                }
                Send();
            }
        }
        catch (IOException) { }
        net.Close();
    }

    (int, byte[]) ReadMessage()
    {
        var m = new MemoryStream();
        var h = new byte[8];
        do
        {
            net.ReadExactly(h);
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            net.ReadExactly(body);
            m.Write(body);
        } while ((h[1] & 1) == 0);
        return (h[0], m.ToArray());
    }

    void Send()
    {
        var data = o.ToArray();
        o.SetLength(0);
        int off = 0;
        do
        {
            int n = Math.Min(4088, data.Length - off);
            net.Write(new byte[] { 4, (byte)(off + n == data.Length ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 0, 1, 0 });
            net.Write(data, off, n);
            off += n;
        } while (off < data.Length);
    }

    void B(params byte[] b) => o.Write(b);
    void I16(int v) => B((byte)v, (byte)(v >> 8));
    void I32(int v) => B(BitConverter.GetBytes(v));
    void I64(long v) => B(BitConverter.GetBytes(v));
    void Text(string t) => B(Encoding.Unicode.GetBytes(t));
    void BStr(string t) { B((byte)t.Length); Text(t); }
    void Done(byte token, int status, int curcmd, long count) { B(token); I16(status); I16(curcmd); I64(count); }
    void EnvChange(byte type, string value, string old) { B(0xE3); I16(3 + 2 * (value.Length + old.Length)); B(type); BStr(value); BStr(old); }

    void PreLogin()
    {
        // VERSION, ENCRYPTION (2: not supported), INSTOPT, THREADID, MARS; then their data
        B(0, 0, 26, 0, 6, 1, 0, 32, 0, 1, 2, 0, 33, 0, 1, 3, 0, 34, 0, 0, 4, 0, 34, 0, 1, 0xFF);
        B(16, 0, 0, 0, 0, 0, 2, 0, 0);
    }

    /// <summary>
    /// Every login gets a success reply without its user name or password being read, unlike SQL
    /// Server, which checks the credentials and answers a failed login with an error.
    /// </summary>
    void Login()
    {
        EnvChange(1, "NORDATRO_Skilte", "master");
        B(0xE3, 8, 0, 7, 5); B(Collation); B(0);
        const string name = "SqlServer stand-in";
        B(0xAD); I16(10 + 2 * name.Length); B(1, 0x74, 0, 0, 4); BStr(name); B(16, 0, 0, 0);
        EnvChange(4, "4096", "4096");
        Done(0xFD, 0, 0, 0);
    }

    // sp_executesql: @stmt, @params, then one parameter each
    void Rpc(BinaryReader r)
    {
        // The procedure identifier is skipped and every request is run as sp_executesql, unlike
        // SQL Server, which runs whichever procedure the request names.
        r.ReadBytes(6); // 0xFFFF, procedure id, option flags
        string sql = null;
        var parameters = new Dictionary<string, object>();
        for (int i = 0; r.BaseStream.Position < r.BaseStream.Length; i++)
        {
            var name = new string(r.ReadChars(r.ReadByte())).ToLowerInvariant();
            var status = r.ReadByte();
            var value = Read(r);
            if (i == 0) sql = (string)value;
            else if (i > 1 && (status & 0x02) == 0) parameters[name] = value; // sent as "default": not supplied
        }
        Run(sql, parameters, true);
        B(0x79); I32(0);
        Done(0xFE, 0, 0, 0);
    }

    static object Read(BinaryReader r)
    {
        byte type = r.ReadByte();
        if (type == 0xE7 || type == 0xA5)
        {
            int max = r.ReadUInt16();
            if (type == 0xE7) r.ReadBytes(5);
            byte[] b;
            if (max == 0xFFFF)
            {
                if (r.ReadUInt64() == ulong.MaxValue) return DBNull.Value;
                var m = new MemoryStream();
                for (int n; (n = r.ReadInt32()) != 0;) m.Write(r.ReadBytes(n));
                b = m.ToArray();
            }
            else
            {
                int n = r.ReadUInt16();
                if (n == 0xFFFF) return DBNull.Value;
                b = r.ReadBytes(n);
            }
            return type == 0xA5 ? b : Encoding.Unicode.GetString(b);
        }
        r.ReadByte();
        var v = r.ReadBytes(r.ReadByte());
        if (v.Length == 0) return DBNull.Value;
        return type switch
        {
            0x24 => new Guid(v).ToString(),
            0x68 => (long)v[0],
            0x6F => new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(v)).AddMilliseconds(BitConverter.ToUInt32(v, 4) / 0.3).ToString("yyyy-MM-dd HH:mm:ss.fff"),
            _ => BitConverter.ToInt32(v),
        };
    }

    void Run(string sql, Dictionary<string, object> parameters, bool rpc)
    {
        byte token = (byte)(rpc ? 0xFF : 0xFD);
        int more = rpc ? 1 : 0;
        // One SQLite connection serves all clients under this lock, so statements from different
        // connections run one at a time, unlike SQL Server, which runs sessions side by side.
        lock (db)
        {
            try
            {
                using var cmd = db.CreateCommand();
                cmd.CommandText = ToSqlite(sql);
                foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Key, p.Value);
                using var rd = cmd.ExecuteReader();
                if (rd.FieldCount == 0)
                {
                    Done(token, 0x10 | more, 0, rd.RecordsAffected);
                    return;
                }
                var kinds = Enumerable.Range(0, rd.FieldCount).Select(i => rd.GetDataTypeName(i).ToLowerInvariant()).ToArray();
                Columns(rd, kinds);
                int rows = 0;
                for (; rd.Read(); rows++) Row(rd, kinds);
                Done(token, 0x10 | more, 0xC1, rows);
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException)
            {
                const string server = "stand-in";
                // Every error goes out as number 50000 with severity 16 and the SQLite message
                // text, unlike SQL Server, which sends the number and severity of the actual
                // error.
                B(0xAA); I16(14 + 2 * (e.Message.Length + server.Length)); I32(50000); B(1, 16);
                I16(e.Message.Length); Text(e.Message); BStr(server); B(0); I32(1);
                Done(token, 0x02 | more, 0, 0);
            }
        }
    }

    // Wire types come from the schema's declared types.
    void Columns(SqliteDataReader rd, string[] kinds)
    {
        B(0x81); I16(kinds.Length);
        for (int i = 0; i < kinds.Length; i++)
        {
            I32(0); I16(1);
            switch (kinds[i])
            {
                case "uniqueidentifier": B(0x24, 16); break;
                case "bit": B(0x68, 1); break;
                case "int": B(0x26, 4); break;
                case "datetime": B(0x6F, 8); break;
                case "varbinary": B(0xA5, 0xFF, 0xFF); break;
                default: B(0xE7, 0x40, 0x1F); B(Collation); break;
            }
            BStr(rd.GetName(i));
        }
    }

    void Row(SqliteDataReader rd, string[] kinds)
    {
        B(0xD1);
        for (int i = 0; i < kinds.Length; i++)
        {
            var v = rd.GetValue(i);
            if (v is DBNull)
            {
                if (kinds[i] == "varbinary") I64(-1);
                else if (kinds[i] is "uniqueidentifier" or "bit" or "int" or "datetime") B(0);
                else I16(0xFFFF);
                continue;
            }
            switch (kinds[i])
            {
                case "uniqueidentifier": B(16); B(Guid.Parse((string)v).ToByteArray()); break;
                case "bit": B(1, (byte)(Convert.ToInt64(v) != 0 ? 1 : 0)); break;
                case "int": B(4); I32(Convert.ToInt32(v)); break;
                case "datetime":
                    var d = DateTime.Parse((string)v, CultureInfo.InvariantCulture);
                    B(8); I32((d.Date - new DateTime(1900, 1, 1)).Days); I32((int)Math.Round(d.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case "varbinary":
                    var b = (byte[])v;
                    I64(b.Length);
                    if (b.Length > 0) { I32(b.Length); B(b); }
                    I32(0);
                    break;
                default:
                    var t = Encoding.Unicode.GetBytes(Convert.ToString(v, CultureInfo.InvariantCulture));
                    I16(t.Length); B(t);
                    break;
            }
        }
    }
}
