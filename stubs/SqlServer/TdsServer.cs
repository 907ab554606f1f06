// Stand-in for SQL Server: a small TDS 7.4 server over a SQLite database (Microsoft.Data.Sqlite on the
// system's libsqlite3), so that System.Data.SqlClient connects to it unchanged. It speaks what the
// Watcher's client needs: pre-login without encryption, login, SQL batches, RPC sp_executesql with
// nvarchar, int and datetimeoffset parameters, result sets of nvarchar, int, bigint, float, bit and
// datetimeoffset columns (from the columns' declared SQL Server types), and errors.
// T-SQL forms it translates for SQLite: TOP (n) / TOP (@p) becomes LIMIT. Datetimeoffset values are
// kept as text in UTC, "yyyy-MM-dd HH:mm:ss.fffffff +00:00", so that they compare as they order.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Start binds a listener and runs an accept thread that gives each client its own thread.
    /// Serve reads one whole request at a time, joining packets until the end-of-message bit,
    /// dispatches it by packet type, and writes the reply built in a TdsWriter back as
    /// tabular-result packets of at most PacketSize bytes. Batches and sp_executesql calls both end
    /// in Execute, which rewrites TOP, runs the SQL on the one SQLite connection under m_lock,
    /// buffers every result set, then emits column metadata, rows and DONE tokens.
    /// </summary>
    public class TdsServer
    {
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fffffff zzz";

        private const int PacketSize = 4096;
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        private static readonly Regex TopClause = new Regex(@"\bTOP\s*(?:\(\s*(@?\w+)\s*\)|(\d+))", RegexOptions.IgnoreCase);

        /// <summary>
        /// Every client session shares this one connection, and m_lock makes their requests run one
        /// at a time, so transaction state set by one client is seen by all of them, whereas SQL
        /// Server gives each session its own.
        /// </summary>
        private readonly SqliteConnection m_db;
        private readonly object m_lock = new object();
        private TcpListener m_listener;

        public int Port { get; private set; }

        static TdsServer()
        {
            SQLitePCL.Batteries_V2.Init();
        }

        public TdsServer(string dbPath)
        {
            m_db = new SqliteConnection("Data Source=" + dbPath);
            m_db.Open();
        }

        public bool IsEmpty()
        {
            using (var cmd = new SqliteCommand("SELECT count(*) FROM sqlite_master", m_db))
            {
                return (long)cmd.ExecuteScalar() == 0;
            }
        }

        /// <summary>Runs a SQL script on the database as it is, with $(NAME) replaced by variables[NAME].</summary>
        public void RunScript(string path, IDictionary<string, string> variables)
        {
            string sql = Regex.Replace(File.ReadAllText(path), @"\$\((\w+)\)",
                m => variables.TryGetValue(m.Groups[1].Value, out string value) ? value.Replace("'", "''") : m.Value);
            lock (m_lock)
            {
                using (var cmd = new SqliteCommand(sql, m_db))
                {
                    cmd.ExecuteNonQuery();
                }
            }
        }

        public void Start(IPAddress address, int port)
        {
            m_listener = new TcpListener(address, port);
            m_listener.Start();
            Port = ((IPEndPoint)m_listener.LocalEndpoint).Port;
            new Thread(AcceptLoop) { IsBackground = true, Name = "TDS accept" }.Start();
        }

        public void Stop()
        {
            m_listener?.Stop();
            m_db.Close();
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = m_listener.AcceptTcpClient();
                }
                catch (Exception)
                {
                    return; // stopped
                }
                new Thread(() => Serve(client)) { IsBackground = true, Name = "TDS client" }.Start();
            }
        }

        private void Serve(TcpClient client)
        {
            using (client)
            using (NetworkStream stream = client.GetStream())
            {
                try
                {
                    while (true)
                    {
                        byte[] message = ReadMessage(stream, out byte type);
                        if (message == null)
                            return;
                        var reply = new TdsWriter();
                        switch (type)
                        {
                            case 0x12: PreLogin(reply); break;
                            case 0x10: Login(message, reply); break;
                            case 0x01: Batch(message, reply); break;
                            case 0x03: Rpc(message, reply); break;
                            case 0x06: reply.Done(0xFD, 0x20, 0, 0); break; // attention: acknowledged
                            default:
                                reply.Error("Request type " + type + " is not supported by the stand-in.");
                                reply.Done(0xFD, 0x02, 0, 0);
                                break;
                        }
                        WriteMessage(stream, reply.ToArray());
                    }
                }
                catch (Exception)
                {
                    // the client went away, or the server was stopped
                }
            }
        }

        private static byte[] ReadMessage(Stream stream, out byte type)
        {
            var data = new MemoryStream();
            var header = new byte[8];
            type = 0;
            while (true)
            {
                if (!ReadFully(stream, header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadFully(stream, body, body.Length))
                    return null;
                data.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return data.ToArray();
            }
        }

        private static bool ReadFully(Stream stream, byte[] buffer, int count)
        {
            int done = 0;
            while (done < count)
            {
                int n = stream.Read(buffer, done, count - done);
                if (n <= 0)
                    return false;
                done += n;
            }
            return true;
        }

        private static void WriteMessage(Stream stream, byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int chunk = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + chunk >= data.Length;
                int length = chunk + 8;
                var packet = new byte[length];
                packet[0] = 0x04; // tabular result
                packet[1] = (byte)(last ? 0x01 : 0x00);
                packet[2] = (byte)(length >> 8);
                packet[3] = (byte)length;
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, chunk);
                stream.Write(packet, 0, length);
                offset += chunk;
            }
            while (offset < data.Length);
            stream.Flush();
        }

        private static void PreLogin(TdsWriter reply)
        {
            // option table (token, big-endian offset and length), then the option data
            byte[][] options =
            {
                new byte[] { 12, 0, 0, 0, 0, 0 },   // VERSION 12.0
                new byte[] { 0x02 },                 // ENCRYPTION: not supported
                new byte[] { 0x00 },                 // INSTOPT: instance ok
                new byte[] { 0, 0, 0, 0 },           // THREADID
                new byte[] { 0x00 },                 // MARS off
            };
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                reply.Byte((byte)i);
                reply.Byte((byte)(offset >> 8));
                reply.Byte((byte)offset);
                reply.Byte((byte)(options[i].Length >> 8));
                reply.Byte((byte)options[i].Length);
                offset += options[i].Length;
            }
            reply.Byte(0xFF);
            foreach (byte[] option in options)
                reply.Bytes(option);
        }

        /// <summary>
        /// Login in this stub reads only the database name and succeeds for any user name and
        /// password, whereas SQL Server authenticates the login and rejects bad credentials.
        /// </summary>
        private static void Login(byte[] login, TdsWriter reply)
        {
            int dbOffset = BitConverter.ToUInt16(login, 68), dbLength = BitConverter.ToUInt16(login, 70);
            // The requested name is echoed back in the database ENVCHANGE without any check that
            // such a database exists, while SQL Server fails the login when it cannot open the
            // requested database.
            string database = dbLength > 0 ? Encoding.Unicode.GetString(login, dbOffset, dbLength * 2) : "master";

            var env = new TdsWriter();
            env.Byte(1); env.BVarChar(database); env.BVarChar("master");
            reply.Byte(0xE3); reply.UShort(env.Length); reply.Bytes(env.ToArray());

            env = new TdsWriter();
            env.Byte(7); env.Byte((byte)Collation.Length); env.Bytes(Collation); env.Byte(0);
            reply.Byte(0xE3); reply.UShort(env.Length); reply.Bytes(env.ToArray());

            env = new TdsWriter();
            env.Byte(4); env.BVarChar(PacketSize.ToString()); env.BVarChar(PacketSize.ToString());
            reply.Byte(0xE3); reply.UShort(env.Length); reply.Bytes(env.ToArray());

            var ack = new TdsWriter();
            ack.Byte(1);                                   // SQL_TSQL
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 }); // TDS 7.4
            ack.BVarChar("Microsoft SQL Server");
            ack.Bytes(new byte[] { 12, 0, 0, 0 });
            reply.Byte(0xAD); reply.UShort(ack.Length); reply.Bytes(ack.ToArray());

            reply.Done(0xFD, 0, 0, 0);
        }

        private static int SkipAllHeaders(byte[] message)
        {
            return message.Length >= 4 ? BitConverter.ToInt32(message, 0) : 0;
        }

        private void Batch(byte[] message, TdsWriter reply)
        {
            int start = SkipAllHeaders(message);
            string sql = Encoding.Unicode.GetString(message, start, message.Length - start);
            Execute(sql, new List<SqliteParameter>(), reply, false);
        }

        private void Rpc(byte[] message, TdsWriter reply)
        {
            var reader = new TdsReader(message, SkipAllHeaders(message));
            ushort nameLength = reader.UShort();
            bool executeSql = nameLength == 0xFFFF ? reader.UShort() == 10
                : reader.Chars(nameLength).EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
            reader.UShort(); // option flags
            if (!executeSql)
            {
                reply.Error("Only sp_executesql is supported by the stand-in.");
                reply.Done(0xFE, 0x02, 0, 0);
                return;
            }

            string sql = null;
            var parameters = new List<SqliteParameter>();
            try
            {
                for (int index = 0; !reader.AtEnd; index++)
                {
                    string name = reader.Chars(reader.Byte());
                    reader.Byte(); // status
                    object value = reader.Value();
                    if (index == 0)
                        sql = (string)value;
                    else if (index > 1) // index 1 declares the parameters
                        parameters.Add(new SqliteParameter(name.StartsWith("@") ? name : "@" + name, value ?? DBNull.Value));
                }
            }
            catch (NotSupportedException e)
            {
                reply.Error(e.Message);
                reply.Done(0xFE, 0x02, 0, 0);
                return;
            }
            Execute(sql, parameters, reply, true);
        }

        /// <summary>Rewrites the T-SQL forms the clients use that SQLite lacks.</summary>
        public static string Translate(string sql)
        {
            Match top = TopClause.Match(sql);
            if (top.Success)
            {
                string limit = top.Groups[1].Success ? top.Groups[1].Value : top.Groups[2].Value;
                sql = sql.Remove(top.Index, top.Length).TrimEnd().TrimEnd(';') + " LIMIT " + limit;
            }
            return sql;
        }

        private void Execute(string sql, List<SqliteParameter> parameters, TdsWriter reply, bool inProc)
        {
            byte done = inProc ? (byte)0xFF : (byte)0xFD;
            try
            {
                var results = new List<ResultSet>();
                int affected;
                lock (m_lock)
                {
                    using (var cmd = new SqliteCommand(Translate(sql), m_db))
                    {
                        cmd.Parameters.AddRange(parameters);
                        using (SqliteDataReader reader = cmd.ExecuteReader())
                        {
                            do
                            {
                                if (reader.FieldCount > 0)
                                    results.Add(ResultSet.Read(reader));
                            }
                            while (reader.NextResult());
                            affected = reader.RecordsAffected;
                        }
                    }
                }
                for (int i = 0; i < results.Count; i++)
                {
                    results[i].Write(reply);
                    bool more = inProc || i + 1 < results.Count;
                    reply.Done(done, (ushort)(0x10 | (more ? 0x01 : 0)), 0xC1, results[i].Rows.Count);
                }
                if (results.Count == 0)
                    reply.Done(done, (ushort)(0x10 | (inProc ? 0x01 : 0)), 0xC3, Math.Max(affected, 0));
            }
            catch (Exception e) when (e is SqliteException || e is InvalidOperationException || e is FormatException)
            {
                reply.Error(e.Message);
                reply.Done(done, (ushort)(0x02 | (inProc ? 0x01 : 0)), 0, 0);
            }
            if (inProc)
            {
                reply.Byte(0x79); // RETURNSTATUS
                reply.Int(0);
                reply.Done(0xFE, 0, 0xE0, 0);
            }
        }

        /// <summary>A datetimeoffset as the database keeps it.</summary>
        public static string FormatDate(DateTimeOffset value)
        {
            return value.ToUniversalTime().ToString(DateFormat, CultureInfo.InvariantCulture);
        }

        private enum ColumnType { NVarChar, Int, BigInt, Float, Bit, DateTimeOffset, VarBinary }

        private class ResultSet
        {
            public string[] Names;
            public ColumnType[] Types;
            public List<object[]> Rows = new List<object[]>();

            public static ResultSet Read(SqliteDataReader reader)
            {
                int count = reader.FieldCount;
                var set = new ResultSet { Names = new string[count], Types = new ColumnType[count] };
                var declared = new string[count];
                while (reader.Read())
                {
                    var row = new object[count];
                    reader.GetValues(row);
                    set.Rows.Add(row);
                    if (set.Rows.Count == 1)
                        for (int i = 0; i < count; i++)
                            declared[i] = reader.GetDataTypeName(i).ToLowerInvariant();
                }
                for (int i = 0; i < count; i++)
                {
                    set.Names[i] = reader.GetName(i);
                    set.Types[i] = TypeOf(declared[i], set.Rows, i);
                }
                return set;
            }

            private static ColumnType TypeOf(string declared, List<object[]> rows, int column)
            {
                declared = declared ?? "";
                if (declared.Contains("char") || declared.Contains("text"))
                    return ColumnType.NVarChar;
                if (declared == "bit")
                    return ColumnType.Bit;
                if (declared.Contains("date") || declared.Contains("time"))
                    return ColumnType.DateTimeOffset;
                if (declared.Contains("int"))
                {
                    foreach (object[] row in rows)
                        if (row[column] is long n && (n > int.MaxValue || n < int.MinValue))
                            return ColumnType.BigInt;
                    return declared == "bigint" ? ColumnType.BigInt : ColumnType.Int;
                }
                // Decimal, numeric and money columns go out as 8-byte float here, whereas SQL
                // Server sends them with their own exact types.
                if (declared.Contains("float") || declared.Contains("real") || declared.Contains("double")
                    || declared.Contains("dec") || declared.Contains("num") || declared.Contains("money"))
                    return ColumnType.Float;
                if (declared.Contains("bin") || declared.Contains("blob") || declared.Contains("image"))
                    return ColumnType.VarBinary;
                return ColumnType.NVarChar;
            }

            private bool IsLong(int column)
            {
                foreach (object[] row in Rows)
                {
                    object v = row[column];
                    if ((v is string s && s.Length > 4000) || (v is byte[] b && b.Length > 8000))
                        return true;
                }
                return false;
            }

            public void Write(TdsWriter w)
            {
                var plp = new bool[Names.Length];
                w.Byte(0x81); // COLMETADATA
                w.UShort(Names.Length);
                for (int i = 0; i < Names.Length; i++)
                {
                    w.Int(0);        // user type
                    // Every column is flagged nullable whatever its declaration, while SQL Server
                    // reports each column's real nullability.
                    w.UShort(0x0001); // nullable
                    switch (Types[i])
                    {
                        case ColumnType.Int: w.Byte(0x26); w.Byte(4); break;
                        case ColumnType.BigInt: w.Byte(0x26); w.Byte(8); break;
                        case ColumnType.Float: w.Byte(0x6D); w.Byte(8); break;
                        case ColumnType.Bit: w.Byte(0x68); w.Byte(1); break;
                        case ColumnType.DateTimeOffset: w.Byte(0x2B); w.Byte(7); break;
                        case ColumnType.VarBinary:
                            plp[i] = IsLong(i);
                            w.Byte(0xA5); w.UShort(plp[i] ? 0xFFFF : 8000);
                            break;
                        default:
                            plp[i] = IsLong(i);
                            w.Byte(0xE7); w.UShort(plp[i] ? 0xFFFF : 8000); w.Bytes(Collation);
                            break;
                    }
                    w.BVarChar(Names[i]);
                }
                foreach (object[] row in Rows)
                {
                    w.Byte(0xD1); // ROW
                    for (int i = 0; i < Names.Length; i++)
                        WriteValue(w, Types[i], plp[i], row[i]);
                }
            }

            private static void WriteValue(TdsWriter w, ColumnType type, bool plp, object value)
            {
                bool isNull = value == null || value is DBNull;
                switch (type)
                {
                    case ColumnType.Int:
                        if (isNull) { w.Byte(0); break; }
                        w.Byte(4); w.Int(Convert.ToInt32(value));
                        break;
                    case ColumnType.BigInt:
                        if (isNull) { w.Byte(0); break; }
                        w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToInt64(value)));
                        break;
                    case ColumnType.Float:
                        if (isNull) { w.Byte(0); break; }
                        w.Byte(8); w.Bytes(BitConverter.GetBytes(Convert.ToDouble(value, CultureInfo.InvariantCulture)));
                        break;
                    case ColumnType.Bit:
                        if (isNull) { w.Byte(0); break; }
                        w.Byte(1); w.Byte((byte)(Convert.ToInt64(value, CultureInfo.InvariantCulture) != 0 ? 1 : 0));
                        break;
                    case ColumnType.DateTimeOffset:
                        if (isNull) { w.Byte(0); break; }
                        // Values stored through FormatDate are UTC text with a +00:00 offset, so
                        // they come back with offset zero, whereas SQL Server returns the offset
                        // that was stored with the value.
                        w.Byte(10); w.DateTimeOffset(DateTimeOffset.Parse(Convert.ToString(value, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture));
                        break;
                    default:
                        byte[] data = isNull ? null : value as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                        if (plp)
                        {
                            if (data == null) { w.Bytes(BitConverter.GetBytes(ulong.MaxValue)); break; }
                            w.Bytes(BitConverter.GetBytes((ulong)data.Length));
                            if (data.Length > 0) { w.Int(data.Length); w.Bytes(data); }
                            w.Int(0);
                        }
                        else if (data == null)
                        {
                            w.UShort(0xFFFF);
                        }
                        else
                        {
                            w.UShort(data.Length); w.Bytes(data);
                        }
                        break;
                }
            }
        }

        /// <summary>Builds the data of a reply message (little-endian, as TDS tokens are).</summary>
        private class TdsWriter
        {
            private readonly MemoryStream m_data = new MemoryStream();

            public int Length => (int)m_data.Length;
            public byte[] ToArray() => m_data.ToArray();
            public void Byte(byte b) => m_data.WriteByte(b);
            public void Bytes(byte[] b) => m_data.Write(b, 0, b.Length);
            public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
            public void Int(int v) => Bytes(BitConverter.GetBytes(v));

            public void BVarChar(string s) { Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
            public void USVarChar(string s) { UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

            public void DateTimeOffset(DateTimeOffset value)
            {
                DateTime utc = value.UtcDateTime;
                long time = utc.TimeOfDay.Ticks;
                int days = (int)(utc.Date.Ticks / TimeSpan.TicksPerDay);
                Bytes(new[] { (byte)time, (byte)(time >> 8), (byte)(time >> 16), (byte)(time >> 24), (byte)(time >> 32) });
                Bytes(new[] { (byte)days, (byte)(days >> 8), (byte)(days >> 16) });
                UShort((short)value.Offset.TotalMinutes);
            }

            public void Done(byte token, ushort status, ushort command, long rows)
            {
                Byte(token); UShort(status); UShort(command); Bytes(BitConverter.GetBytes(rows));
            }

            public void Error(string message)
            {
                var e = new TdsWriter();
                e.Int(50000); e.Byte(1); e.Byte(16);
                e.USVarChar(message); e.BVarChar("SqlServer"); e.BVarChar(""); e.Int(1);
                Byte(0xAA); UShort(e.Length); Bytes(e.ToArray());
            }
        }

        /// <summary>Reads an RPC request: names and typed parameter values.</summary>
        private class TdsReader
        {
            private readonly byte[] m_data;
            private int m_pos;

            public TdsReader(byte[] data, int start) { m_data = data; m_pos = start; }

            public bool AtEnd => m_pos >= m_data.Length;
            public byte Byte() => m_data[m_pos++];
            public ushort UShort() { ushort v = BitConverter.ToUInt16(m_data, m_pos); m_pos += 2; return v; }
            public int Int() { int v = BitConverter.ToInt32(m_data, m_pos); m_pos += 4; return v; }
            public string Chars(int count) { string s = Encoding.Unicode.GetString(m_data, m_pos, count * 2); m_pos += count * 2; return s; }
            private byte[] Take(int count) { var b = new byte[count]; Buffer.BlockCopy(m_data, m_pos, b, 0, count); m_pos += count; return b; }

            private long Little(int count)
            {
                long v = 0;
                for (int i = count - 1; i >= 0; i--)
                    v = (v << 8) | m_data[m_pos + i];
                m_pos += count;
                return v;
            }

            /// <summary>A parameter's TYPE_INFO and value, as the value SQLite is to get.</summary>
            public object Value()
            {
                byte type = Byte();
                switch (type)
                {
                    case 0x26: // INTN
                    {
                        Byte();
                        int length = Byte();
                        if (length == 0) return null;
                        return Little(length);
                    }
                    case 0x2B: // DATETIMEOFFSETN
                    {
                        int scale = Byte();
                        int length = Byte();
                        if (length == 0) return null;
                        long time = Little(scale <= 2 ? 3 : scale <= 4 ? 4 : 5);
                        for (int i = scale; i < 7; i++)
                            time *= 10;
                        long days = Little(3);
                        UShort(); // offset: the value is kept in UTC
                        var utc = new DateTime(days * TimeSpan.TicksPerDay + time, DateTimeKind.Utc);
                        return FormatDate(new DateTimeOffset(utc));
                    }
                    case 0xE7: // NVARCHAR
                    case 0xEF: // NCHAR
                    {
                        ushort max = UShort();
                        Take(5); // collation
                        if (max == 0xFFFF)
                        {
                            byte[] plp = ReadPlp();
                            return plp == null ? null : Encoding.Unicode.GetString(plp);
                        }
                        ushort length = UShort();
                        return length == 0xFFFF ? null : Encoding.Unicode.GetString(Take(length));
                    }
                    case 0x63: // NTEXT
                    {
                        Int();
                        Take(5);
                        int length = Int();
                        return length < 0 ? null : Encoding.Unicode.GetString(Take(length));
                    }
                    default:
                        throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in.");
                }
            }

            private byte[] ReadPlp()
            {
                ulong total = (ulong)Little(8);
                if (total == ulong.MaxValue)
                    return null;
                var data = new MemoryStream();
                for (int chunk = Int(); chunk > 0; chunk = Int())
                    data.Write(Take(chunk), 0, chunk);
                return data.ToArray();
            }
        }
    }
}
