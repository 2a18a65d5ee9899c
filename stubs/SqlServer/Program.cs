// Stand-in for SQL Server, which cannot be had on these machines: a small server that speaks
// TDS 7.4 on 127.0.0.1 to the real SqlClient (no TLS: it answers that encryption is not
// supported) and hands the storing and querying to SQLite through Microsoft.Data.Sqlite.
// Usage: SqlServer <port> [data.db] [script.sql ...]
// The scripts (T-SQL, split on GO lines) run before it listens; with no data file named, a fresh
// temporary one is used.
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

public static class Program
{
    public static void Main(string[] args)
    {
        int port = int.Parse(args[0]);
        List<string> rest = args.Skip(1).ToList();
        string dataFile = Path.Combine(Path.GetTempPath(), "sqlserver-" + Guid.NewGuid().ToString("N") + ".db");
        if (rest.Count > 0 && !rest[0].EndsWith(".sql", StringComparison.OrdinalIgnoreCase))
        {
            dataFile = rest[0];
            rest.RemoveAt(0);
        }
        string connectionString = new SqliteConnectionStringBuilder { DataSource = dataFile }.ToString();
        using (var session = new SqlSession(connectionString))
        {
            foreach (string script in rest)
            {
                foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                    session.Execute(batch, new Dictionary<string, object>(), new List<StatementResult>());
            }
        }
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{port}, data in {dataFile}");
        while (true)
        {
            TcpClient client = listener.AcceptTcpClient();
            new Thread(() => new TdsConnection(client, connectionString).Run()) { IsBackground = true }.Start();
        }
    }
}

public sealed class TdsConnection
{
    private const byte Batch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
    private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    private readonly TcpClient client;
    private readonly NetworkStream stream;
    private readonly string connectionString;
    private SqlSession session;
    private int packetSize = 4096;
    private long transactionId;

    public TdsConnection(TcpClient client, string connectionString)
    {
        this.client = client;
        stream = client.GetStream();
        this.connectionString = connectionString;
    }

    public void Run()
    {
        try
        {
            using (client)
            using (session = new SqlSession(connectionString))
            {
                while (ReadMessage(out byte type, out byte[] payload))
                {
                    var reader = new BinaryReader(new MemoryStream(payload), Encoding.Unicode);
                    var writer = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                    switch (type)
                    {
                        case PreLogin: WritePreLogin(writer); break;
                        case Login7: OnLogin(reader, writer); break;
                        case Batch: OnBatch(reader, writer); break;
                        case Rpc: OnRpc(reader, writer); break;
                        case TransactionManager: OnTransaction(reader, writer); break;
                        case Attention: WriteDone(writer, 0xFD, 0x0020, 0, 0); break;
                        default: throw new NotSupportedException("TDS packet type " + type);
                    }
                    Send(((MemoryStream)writer.BaseStream).ToArray());
                }
            }
        }
        catch (Exception ex) when (ex is IOException || ex is SocketException || ex is EndOfStreamException)
        {
        }
    }

    private bool ReadMessage(out byte type, out byte[] payload)
    {
        var message = new MemoryStream();
        var header = new byte[8];
        type = 0;
        while (true)
        {
            if (!ReadExactly(header))
            {
                payload = null;
                return false;
            }
            type = header[0];
            var body = new byte[(header[2] << 8 | header[3]) - 8];
            if (!ReadExactly(body))
            {
                payload = null;
                return false;
            }
            message.Write(body);
            // Only the end-of-message bit of the status byte is looked at. The reset-connection
            // bit that pooled SqlClient connections set is ignored, so nothing is reset between
            // uses, unlike SQL Server, which resets the session state.
            if ((header[1] & 0x01) != 0)
                break;
        }
        payload = message.ToArray();
        return true;
    }

    private bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0)
                return false;
            read += n;
        }
        return true;
    }

    private void Send(byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(packetSize - 8, data.Length - offset);
            bool last = offset + length == data.Length;
            var packet = new byte[length + 8];
            packet[0] = Reply;
            packet[1] = (byte)(last ? 1 : 0);
            packet[2] = (byte)(packet.Length >> 8);
            packet[3] = (byte)packet.Length;
            packet[6] = packetId++;
            Array.Copy(data, offset, packet, 8, length);
            stream.Write(packet);
            offset += length;
        }
        while (offset < data.Length);
    }

    private static void WritePreLogin(BinaryWriter w)
    {
        // Options: VERSION (6 bytes), ENCRYPTION (1: not supported), INSTOPT (1), MARS (1).
        byte[] options = { 0, 1, 2, 4 };
        byte[][] values = { new byte[] { 16, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
        int offset = options.Length * 5 + 1;
        for (int i = 0; i < options.Length; i++)
        {
            w.Write(options[i]);
            WriteBigEndian(w, (ushort)offset);
            WriteBigEndian(w, (ushort)values[i].Length);
            offset += values[i].Length;
        }
        w.Write((byte)0xFF);
        foreach (byte[] value in values)
            w.Write(value);
    }

    private void OnLogin(BinaryReader r, BinaryWriter w)
    {
        // Only the packet size is read from the login record, so the user name, password and
        // requested database are ignored and any login succeeds, whereas SQL Server checks them.
        r.BaseStream.Position = 8;
        int requested = r.ReadInt32();
        packetSize = requested >= 512 ? requested : packetSize;
        // The reported database is always SGGS_DB_R1, whatever database the connection string
        // names, whereas SQL Server switches to the requested database or refuses the login.
        WriteEnvChange(w, 1, "SGGS_DB_R1", "master");
        WriteEnvChange(w, 7, Collation, Array.Empty<byte>());
        WriteEnvChange(w, 4, packetSize.ToString(), "4096");
        const string name = "SQL Server stand-in";
        w.Write((byte)0xAD);
        w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
        w.Write((byte)1);
        w.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        WriteBVarChar(w, name);
        w.Write(new byte[] { 16, 0, 0, 0 });
        WriteDone(w, 0xFD, 0, 0, 0);
    }

    private void OnBatch(BinaryReader r, BinaryWriter w)
    {
        SkipAllHeaders(r);
        string sql = Encoding.Unicode.GetString(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position)));
        Execute(sql, new Dictionary<string, object>(), w, false);
    }

    private void OnRpc(BinaryReader r, BinaryWriter w)
    {
        SkipAllHeaders(r);
        ushort nameLength = r.ReadUInt16();
        if (nameLength == 0xFFFF)
        {
            ushort procId = r.ReadUInt16();
            // Only sp_executesql is run, whether it is named by id 10 or by name, and any other
            // procedure throws, whereas SQL Server runs any stored procedure.
            if (procId != 10)
                throw new NotSupportedException("RPC procedure id " + procId);
        }
        else
        {
            string name = ReadChars(r, nameLength);
            if (!name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase))
                throw new NotSupportedException("RPC procedure " + name);
        }
        r.ReadUInt16();
        string sql = null;
        var parameters = new Dictionary<string, object>();
        for (int index = 0; r.BaseStream.Position < r.BaseStream.Length; index++)
        {
            string name = ReadChars(r, r.ReadByte());
            r.ReadByte();
            object value = ReadValue(r);
            // The second parameter, the declaration list, is skipped, so SQLite sees only the
            // parameter values and none of the declared types that SQL Server would apply.
            if (index == 0)
                sql = (string)value;
            else if (index > 1)
                parameters[name] = value;
        }
        Execute(sql, parameters, w, true);
    }

    private void OnTransaction(BinaryReader r, BinaryWriter w)
    {
        SkipAllHeaders(r);
        // Requests 5, 7 and 8 are begin, commit and rollback. The isolation level and transaction
        // name that follow a begin are not read, so every transaction is SQLite's immediate
        // transaction, whereas SQL Server applies the requested isolation level.
        ushort request = r.ReadUInt16();
        byte[] descriptor = BitConverter.GetBytes(transactionId);
        try
        {
            switch (request)
            {
                case 5:
                    session.RunPlain("BEGIN IMMEDIATE");
                    descriptor = BitConverter.GetBytes(++transactionId);
                    WriteEnvChange(w, 8, descriptor, Array.Empty<byte>());
                    break;
                case 7:
                    session.RunPlain("COMMIT");
                    WriteEnvChange(w, 9, Array.Empty<byte>(), descriptor);
                    break;
                case 8:
                    session.RunPlain("ROLLBACK");
                    WriteEnvChange(w, 10, Array.Empty<byte>(), descriptor);
                    break;
                default:
                    throw new NotSupportedException("transaction manager request " + request);
            }
            WriteDone(w, 0xFD, 0, 0, 0);
        }
        catch (Exception ex) when (ex is SqliteException || ex is NotSupportedException)
        {
            WriteError(w, ex.Message);
            WriteDone(w, 0xFD, 0x0002, 0, 0);
        }
    }

    private void Execute(string sql, Dictionary<string, object> parameters, BinaryWriter w, bool procedure)
    {
        var results = new List<StatementResult>();
        string error = null;
        try
        {
            session.Execute(sql, parameters, results);
        }
        catch (Exception ex) when (ex is SqliteException || ex is FormatException || ex is InvalidOperationException || ex is ArgumentException)
        {
            error = ex.Message;
        }
        byte done = procedure ? (byte)0xFF : (byte)0xFD;
        foreach (StatementResult result in results)
        {
            if (result.Names.Length > 0)
                WriteRows(w, result);
            WriteDone(w, done, 0x0011, (ushort)(result.Names.Length > 0 ? 0xC1 : 0xC3), result.Names.Length > 0 ? result.Rows.Count : Math.Max(result.RecordsAffected, 0));
        }
        if (error != null)
        {
            WriteError(w, error);
            WriteDone(w, done, 0x0003, 0, 0);
        }
        if (procedure)
        {
            w.Write((byte)0x79);
            w.Write(0);
        }
        WriteDone(w, procedure ? (byte)0xFE : (byte)0xFD, (ushort)(error == null ? 0 : 0x0002), 0, 0);
    }

    private enum ColumnType { Int, BigInt, Float, NVarChar, NVarCharMax }

    private static void WriteRows(BinaryWriter w, StatementResult result)
    {
        int count = result.Names.Length;
        var types = new ColumnType[count];
        for (int c = 0; c < count; c++)
        {
            // Column types are guessed from the returned values, not taken from the table
            // definition as SQL Server reports them. Whole numbers become int or bigint and other
            // numbers become float. Everything else becomes nvarchar, including dates, binary data
            // and columns whose values are all null.
            List<object> values = result.Rows.Select(row => row[c]).Where(v => v != null && v != DBNull.Value).ToList();
            if (values.Count > 0 && values.All(v => v is long))
                types[c] = values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? ColumnType.Int : ColumnType.BigInt;
            else if (values.Count > 0 && values.All(v => v is long || v is double))
                types[c] = ColumnType.Float;
            else
                types[c] = values.Any(v => Text(v).Length > 4000) ? ColumnType.NVarCharMax : ColumnType.NVarChar;
        }
        w.Write((byte)0x81);
        w.Write((ushort)count);
        for (int c = 0; c < count; c++)
        {
            w.Write(0u);
            w.Write((ushort)0x0001);
            switch (types[c])
            {
                case ColumnType.Int: w.Write(new byte[] { 0x26, 4 }); break;
                case ColumnType.BigInt: w.Write(new byte[] { 0x26, 8 }); break;
                case ColumnType.Float: w.Write(new byte[] { 0x6D, 8 }); break;
                default:
                    w.Write((byte)0xE7);
                    w.Write(types[c] == ColumnType.NVarCharMax ? (ushort)0xFFFF : (ushort)8000);
                    w.Write(Collation);
                    break;
            }
            WriteBVarChar(w, result.Names[c]);
        }
        foreach (object[] row in result.Rows)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < count; c++)
            {
                object value = row[c] == DBNull.Value ? null : row[c];
                switch (types[c])
                {
                    case ColumnType.Int:
                        w.Write((byte)(value == null ? 0 : 4));
                        if (value != null) w.Write(Convert.ToInt32(value));
                        break;
                    case ColumnType.BigInt:
                        w.Write((byte)(value == null ? 0 : 8));
                        if (value != null) w.Write(Convert.ToInt64(value));
                        break;
                    case ColumnType.Float:
                        w.Write((byte)(value == null ? 0 : 8));
                        if (value != null) w.Write(Convert.ToDouble(value));
                        break;
                    case ColumnType.NVarChar:
                        if (value == null)
                        {
                            w.Write((ushort)0xFFFF);
                            break;
                        }
                        byte[] bytes = Encoding.Unicode.GetBytes(Text(value));
                        w.Write((ushort)bytes.Length);
                        w.Write(bytes);
                        break;
                    default:
                        if (value == null)
                        {
                            w.Write(ulong.MaxValue);
                            break;
                        }
                        byte[] plp = Encoding.Unicode.GetBytes(Text(value));
                        w.Write((ulong)plp.Length);
                        if (plp.Length > 0)
                        {
                            w.Write(plp.Length);
                            w.Write(plp);
                        }
                        w.Write(0);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Binary values are sent as Base64 text, where SQL Server would send varbinary.
    /// </summary>
    private static string Text(object value) => value is byte[] bytes ? Convert.ToBase64String(bytes) : Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture);

    /// <summary>Reads one RPC parameter's TYPE_INFO and value, as SqlClient sends them.</summary>
    private static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        switch (type)
        {
            case 0x26: // INTN
            case 0x68: // BITN
            case 0x6D: // FLTN
            case 0x6F: // DATETIMN
            case 0x24: // GUID
            {
                r.ReadByte();
                byte length = r.ReadByte();
                if (length == 0)
                    return null;
                byte[] b = r.ReadBytes(length);
                switch (type)
                {
                    case 0x26: return length switch { 1 => b[0], 2 => BitConverter.ToInt16(b), 4 => BitConverter.ToInt32(b), _ => (object)BitConverter.ToInt64(b) };
                    case 0x68: return b[0] != 0 ? 1 : 0;
                    case 0x6D: return length == 4 ? BitConverter.ToSingle(b) : BitConverter.ToDouble(b);
                    case 0x24: return new Guid(b).ToString();
                    default:
                        DateTime date = length == 4
                            ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b)).AddMinutes(BitConverter.ToUInt16(b, 2))
                            : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b)).AddMilliseconds(BitConverter.ToUInt32(b, 4) * 10 / 3.0);
                        return date.ToString("yyyy-MM-dd HH:mm:ss.fff");
                }
            }
            case 0x6A: // DECIMALN
            case 0x6C: // NUMERICN
            {
                r.ReadByte();
                r.ReadByte();
                byte scale = r.ReadByte();
                byte length = r.ReadByte();
                if (length == 0)
                    return null;
                bool positive = r.ReadByte() == 1;
                var magnitude = new BigInteger(r.ReadBytes(length - 1), isUnsigned: true);
                // Decimal and numeric parameters become double, so digits beyond double precision
                // are lost, unlike SQL Server's exact decimal.
                double value = (double)magnitude / Math.Pow(10, scale);
                return positive ? value : -value;
            }
            case 0xE7: // NVARCHAR
            case 0xEF: // NCHAR
            case 0xA7: // VARCHAR
            case 0xAF: // CHAR
            {
                ushort maxLength = r.ReadUInt16();
                r.ReadBytes(5);
                Encoding encoding = type == 0xE7 || type == 0xEF ? Encoding.Unicode : Encoding.Latin1;
                if (maxLength == 0xFFFF)
                    return ReadPlp(r, encoding);
                ushort length = r.ReadUInt16();
                return length == 0xFFFF ? null : encoding.GetString(r.ReadBytes(length));
            }
            case 0x63: // NTEXT
            {
                r.ReadInt32();
                r.ReadBytes(5);
                int length = r.ReadInt32();
                return length == -1 ? null : Encoding.Unicode.GetString(r.ReadBytes(length));
            }
            default:
                throw new NotSupportedException("parameter type 0x" + type.ToString("X2"));
        }
    }

    private static string ReadPlp(BinaryReader r, Encoding encoding)
    {
        if (r.ReadUInt64() == ulong.MaxValue)
            return null;
        var data = new MemoryStream();
        for (uint chunk = r.ReadUInt32(); chunk != 0; chunk = r.ReadUInt32())
            data.Write(r.ReadBytes((int)chunk));
        return encoding.GetString(data.ToArray());
    }

    private static void SkipAllHeaders(BinaryReader r)
    {
        uint length = r.ReadUInt32();
        r.BaseStream.Position += length - 4;
    }

    private static string ReadChars(BinaryReader r, int count) => Encoding.Unicode.GetString(r.ReadBytes(count * 2));

    private static void WriteBigEndian(BinaryWriter w, ushort value)
    {
        w.Write((byte)(value >> 8));
        w.Write((byte)value);
    }

    private static void WriteBVarChar(BinaryWriter w, string value)
    {
        w.Write((byte)value.Length);
        w.Write(Encoding.Unicode.GetBytes(value));
    }

    private static void WriteEnvChange(BinaryWriter w, byte type, string newValue, string oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
        w.Write(type);
        WriteBVarChar(w, newValue);
        WriteBVarChar(w, oldValue);
    }

    private static void WriteEnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue)
    {
        w.Write((byte)0xE3);
        w.Write((ushort)(1 + 1 + newValue.Length + 1 + oldValue.Length));
        w.Write(type);
        w.Write((byte)newValue.Length);
        w.Write(newValue);
        w.Write((byte)oldValue.Length);
        w.Write(oldValue);
    }

    private static void WriteError(BinaryWriter w, string message)
    {
        const string server = "127.0.0.1";
        w.Write((byte)0xAA);
        w.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        // Every error is sent as number 50000, state 1 and class 16 with the SQLite message,
        // instead of SQL Server's own error number and text.
        w.Write(50000);
        w.Write((byte)1);
        w.Write((byte)16);
        w.Write((ushort)message.Length);
        w.Write(Encoding.Unicode.GetBytes(message));
        WriteBVarChar(w, server);
        w.Write((byte)0);
        w.Write(1);
    }

    private static void WriteDone(BinaryWriter w, byte token, ushort status, ushort command, long rows)
    {
        w.Write(token);
        w.Write(status);
        w.Write(command);
        w.Write(rows);
    }
}
