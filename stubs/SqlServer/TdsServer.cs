// Stand-in for SQL Server: a TDS server, as SqlClient speaks it, that hands the SQL it receives
// on to SQLite. It rewrites only what SQLite lacks of what the callers send: TOP n,
// int identity(1,1), select ... into, and INFORMATION_SCHEMA.TABLES.
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStandIn
{
    public class TdsServer
    {
        const int PacketSize = 4096;
        const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly SqliteConnection db;
        TcpListener listener;

        public int Port { get; private set; }

        class Session
        {
            public string Database = "master";
            public bool FmtOnly, Browse;
        }

        public TdsServer(string dbFile, string schemaFile)
        {
            bool isNew = !File.Exists(dbFile);
            // Whatever database a login names, every session reads and writes this one SQLite
            // file, whereas SQL Server keeps each database separate.
            db = new SqliteConnection("Data Source=" + dbFile);
            db.Open();
            if (isNew)
            {
                foreach (string statement in Split(File.ReadAllText(schemaFile)))
                {
                    using (SqliteCommand cmd = new SqliteCommand(Rewrite(statement, "master"), db))
                        cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Listens on 127.0.0.1 at port; port 0 takes a free one, which Port then tells.
        /// </summary>
        public void Start(int port)
        {
            listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Port = ((IPEndPoint)listener.LocalEndpoint).Port;
            new Thread(Accept) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            listener.Stop();
        }

        void Accept()
        {
            try
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    new Thread(() => Serve(client)) { IsBackground = true }.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            catch (InvalidOperationException)
            {
                // Stop came before this thread first listened.
            }
        }

        void Serve(TcpClient client)
        {
            Session session = new Session();
            try
            {
                using (client)
                {
                    Stream stream = client.GetStream();
                    byte type;
                    byte[] message;
                    while ((message = ReadMessage(stream, out type)) != null)
                    {
                        BinaryWriter reply = new BinaryWriter(new MemoryStream(), Encoding.Unicode);
                        // All sessions share the one SQLite connection, so this lock runs their
                        // requests one at a time, while SQL Server runs sessions side by side.
                        lock (db)
                        {
                            switch (type)
                            {
                                case 0x12:
                                    PreLogin(reply);
                                    break;
                                case 0x10:
                                    Login(reply, session, message);
                                    break;
                                case 0x01:
                                    int start = BitConverter.ToInt32(message, 0);
                                    Execute(reply, session, Encoding.Unicode.GetString(message, start, message.Length - start), null, false);
                                    break;
                                case 0x03:
                                    Rpc(reply, session, message);
                                    break;
                                case 0x06:
                                    // An attention is only acknowledged. By the time it is read,
                                    // the previous request has already been answered, so nothing
                                    // is cancelled, whereas SQL Server stops the running batch.
                                    Done(reply, 0xFD, DoneAttention, 0, 0);
                                    break;
                            }
                        }
                        Send(stream, ((MemoryStream)reply.BaseStream).ToArray());
                    }
                }
            }
            catch (IOException)
            {
            }
        }

        static byte[] ReadMessage(Stream stream, out byte type)
        {
            MemoryStream body = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do
            {
                if (!ReadFull(stream, header))
                    return null;
                type = header[0];
                byte[] data = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFull(stream, data))
                    return null;
                body.Write(data, 0, data.Length);
            } while ((header[1] & 1) == 0);
            return body.ToArray();
        }

        static bool ReadFull(Stream stream, byte[] buffer)
        {
            for (int read = 0, n; read < buffer.Length; read += n)
            {
                n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Sends a tabular result, cut into packets of PacketSize with the last one marked.
        /// </summary>
        static void Send(Stream stream, byte[] data)
        {
            int offset = 0;
            byte packetId = 1;
            do
            {
                int length = Math.Min(PacketSize - 8, data.Length - offset);
                byte[] packet = new byte[length + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(offset + length == data.Length ? 1 : 0);
                packet[2] = (byte)((length + 8) >> 8);
                packet[3] = (byte)(length + 8);
                packet[6] = packetId++;
                Buffer.BlockCopy(data, offset, packet, 8, length);
                stream.Write(packet, 0, packet.Length);
                offset += length;
            } while (offset < data.Length);
            stream.Flush();
        }

        /// <summary>
        /// Answers VERSION, ENCRYPTION (not supported, so nothing is encrypted), INSTOPT and MARS.
        /// </summary>
        static void PreLogin(BinaryWriter w)
        {
            byte[] tokens = { 0, 1, 2, 4 };
            // The VERSION value is fixed at 11.0, while a real server reports its own version.
            byte[][] values = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, new byte[] { 0 } };
            int offset = tokens.Length * 5 + 1;
            for (int i = 0; i < tokens.Length; i++)
            {
                w.Write(tokens[i]);
                w.Write(new byte[] { (byte)(offset >> 8), (byte)offset, 0, (byte)values[i].Length });
                offset += values[i].Length;
            }
            w.Write((byte)0xFF);
            foreach (byte[] value in values)
                w.Write(value);
        }

        /// <summary>
        /// Accepts any login; the database asked for in LOGIN7 becomes the session's.
        /// </summary>
        static void Login(BinaryWriter w, Session session, byte[] login)
        {
            int length = BitConverter.ToUInt16(login, 70);
            // The name is taken without checking that such a database exists, whereas SQL Server
            // refuses a login to a database it does not have.
            if (length > 0)
                session.Database = Encoding.Unicode.GetString(login, BitConverter.ToUInt16(login, 68), length * 2);
            Token(w, 0xE3, t => { t.Write((byte)1); BVarChar(t, session.Database); BVarChar(t, "master"); });
            Token(w, 0xE3, t => { t.Write((byte)7); t.Write((byte)Collation.Length); t.Write(Collation); t.Write((byte)0); });
            Token(w, 0xE3, t => { t.Write((byte)4); BVarChar(t, PacketSize.ToString()); BVarChar(t, PacketSize.ToString()); });
            Token(w, 0xAD, t =>
            {
                t.Write((byte)1);
                t.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                BVarChar(t, "Microsoft SQL Server");
                t.Write(new byte[] { 11, 0, 0x08, 0x34 });
            });
            Done(w, 0xFD, 0, 0, 0);
        }

        /// <summary>
        /// Runs sp_executesql (ProcID 10): its first parameter is the statement, the second
        /// declares the rest, which are bound by name.
        /// </summary>
        void Rpc(BinaryWriter w, Session session, byte[] data)
        {
            int pos = BitConverter.ToInt32(data, 0);
            ushort nameLength = BitConverter.ToUInt16(data, pos);
            pos += 2;
            if (nameLength != 0xFFFF || BitConverter.ToUInt16(data, pos) != 10)
            {
                Error(w, "Only sp_executesql is served here.");
                Done(w, 0xFE, DoneError, 0, 0);
                return;
            }
            pos += 4;
            List<KeyValuePair<string, object>> parameters = new List<KeyValuePair<string, object>>();
            while (pos < data.Length)
            {
                string name = Encoding.Unicode.GetString(data, pos + 1, data[pos] * 2);
                pos += 1 + data[pos] * 2 + 1;
                parameters.Add(new KeyValuePair<string, object>(name, ReadValue(data, ref pos)));
            }
            Execute(w, session, (string)parameters[0].Value, parameters.Skip(2), true);
            w.Write((byte)0x79);
            w.Write(0);
            Done(w, 0xFE, 0, 0, 0);
        }

        /// <summary>
        /// Reads a parameter's TYPE_INFO and value, for the types SqlClient sends for the columns
        /// this server reports: INTN, BITN, FLTN, NVARCHAR and NCHAR (also as PLP), and NTEXT.
        /// </summary>
        static object ReadValue(byte[] data, ref int pos)
        {
            byte type = data[pos++];
            int length;
            switch (type)
            {
                case 0x26:
                case 0x68:
                case 0x6D:
                    int at = pos + 2;
                    length = data[pos + 1];
                    pos = at + length;
                    if (length == 0)
                        return DBNull.Value;
                    if (type == 0x68)
                        return data[at] != 0;
                    if (type == 0x6D)
                        return length == 4 ? BitConverter.ToSingle(data, at) : BitConverter.ToDouble(data, at);
                    return length == 1 ? data[at] : length == 2 ? BitConverter.ToInt16(data, at) : length == 4 ? BitConverter.ToInt32(data, at) : BitConverter.ToInt64(data, at);
                case 0xE7:
                case 0xEF:
                    bool plp = BitConverter.ToUInt16(data, pos) == 0xFFFF;
                    pos += 2 + Collation.Length;
                    if (!plp)
                    {
                        length = BitConverter.ToUInt16(data, pos);
                        pos += 2;
                        return length == 0xFFFF ? (object)DBNull.Value : Text(data, ref pos, length);
                    }
                    if (BitConverter.ToUInt64(data, pos) == ulong.MaxValue)
                    {
                        pos += 8;
                        return DBNull.Value;
                    }
                    StringBuilder chunks = new StringBuilder();
                    for (pos += 8; (length = BitConverter.ToInt32(data, pos)) != 0; )
                    {
                        pos += 4;
                        chunks.Append(Text(data, ref pos, length));
                    }
                    pos += 4;
                    return chunks.ToString();
                case 0x63:
                    pos += 4 + Collation.Length;
                    length = BitConverter.ToInt32(data, pos);
                    pos += 4;
                    return length == -1 ? (object)DBNull.Value : Text(data, ref pos, length);
                default:
                    throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not served here.");
            }
        }

        static string Text(byte[] data, ref int pos, int length)
        {
            pos += length;
            return Encoding.Unicode.GetString(data, pos - length, length);
        }

        /// <summary>
        /// Runs each statement of sql and writes its result set or count. SET FMTONLY and
        /// SET NO_BROWSETABLE, which CommandBehavior.SchemaOnly and KeyInfo send, switch the
        /// session to metadata only and to reporting base tables and keys.
        /// </summary>
        void Execute(BinaryWriter w, Session session, string sql, IEnumerable<KeyValuePair<string, object>> parameters, bool inProc)
        {
            byte done = (byte)(inProc ? 0xFF : 0xFD);
            // SqlClient puts its SET options before and after the command text without a
            // semicolon between.
            List<string> statements = Split(Regex.Replace(sql, @"\s(set\s+(fmtonly|no_browsetable)\s+(on|off))\b", ";$1", RegexOptions.IgnoreCase));
            if (statements.Count == 0)
                Done(w, done, (ushort)(inProc ? DoneMore : 0), 0, 0);
            for (int i = 0; i < statements.Count; i++)
            {
                ushort more = (ushort)(inProc || i < statements.Count - 1 ? DoneMore : 0);
                Match set = Regex.Match(statements[i], @"^set\s+(\w+)\s+(on|off)$", RegexOptions.IgnoreCase);
                bool select = Regex.IsMatch(statements[i], @"^select\s", RegexOptions.IgnoreCase);
                if (set.Success || (session.FmtOnly && !select))
                {
                    if (set.Success && set.Groups[1].Value.Equals("FMTONLY", StringComparison.OrdinalIgnoreCase))
                        session.FmtOnly = set.Groups[2].Value.Equals("on", StringComparison.OrdinalIgnoreCase);
                    if (set.Success && set.Groups[1].Value.Equals("NO_BROWSETABLE", StringComparison.OrdinalIgnoreCase))
                        session.Browse = set.Groups[2].Value.Equals("on", StringComparison.OrdinalIgnoreCase);
                    Done(w, done, more, 0, 0);
                    continue;
                }
                try
                {
                    using (SqliteCommand cmd = new SqliteCommand(Rewrite(statements[i], session.Database), db))
                    {
                        if (parameters != null)
                        {
                            foreach (KeyValuePair<string, object> parameter in parameters)
                                cmd.Parameters.Add(new SqliteParameter(parameter.Key, parameter.Value));
                        }
                        CommandBehavior behavior = session.FmtOnly ? CommandBehavior.SchemaOnly | CommandBehavior.KeyInfo : session.Browse ? CommandBehavior.KeyInfo : CommandBehavior.Default;
                        using (SqliteDataReader reader = cmd.ExecuteReader(behavior))
                        {
                            if (reader.FieldCount == 0)
                            {
                                Done(w, done, (ushort)(more | DoneCount), 0xC5, Math.Max(reader.RecordsAffected, 0));
                                continue;
                            }
                            Type[] types = Columns(w, reader, session.Browse);
                            long rows = 0;
                            while (!session.FmtOnly && reader.Read())
                            {
                                w.Write((byte)0xD1);
                                for (int c = 0; c < types.Length; c++)
                                    WriteValue(w, types[c], reader.GetValue(c));
                                rows++;
                            }
                            Done(w, done, (ushort)(more | DoneCount), 0xC1, rows);
                        }
                    }
                }
                catch (Exception ex)
                {
                    Error(w, ex.Message.Replace("\r", "").Replace("\n", ": "));
                    Done(w, done, (ushort)(more | DoneError), 0, 0);
                    return;
                }
            }
        }

        /// <summary>
        /// Writes COLMETADATA, and in browse mode TABNAME and COLINFO with the base tables and
        /// key columns. Whole numbers go as INTN, bit as BITN, reals as FLTN, the rest as NVARCHAR.
        /// </summary>
        static Type[] Columns(BinaryWriter w, SqliteDataReader reader, bool browse)
        {
            DataTable schema = reader.GetSchemaTable();
            Type[] types = new Type[reader.FieldCount];
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int c = 0; c < types.Length; c++)
            {
                DataRow column = schema.Rows[c];
                Type type = reader.GetFieldType(c);
                types[c] = type == typeof(long) ? typeof(long) : type == typeof(int) || type == typeof(short) || type == typeof(byte) ? typeof(int)
                    : type == typeof(bool) ? typeof(bool) : type == typeof(double) || type == typeof(float) || type == typeof(decimal) ? typeof(double) : typeof(string);
                bool identity = true.Equals(column["IsKey"]) && "INTEGER".Equals(reader.GetDataTypeName(c), StringComparison.OrdinalIgnoreCase);
                w.Write(0);
                w.Write((ushort)(0x01 | (column["BaseTableName"].ToString() == "" ? 0 : 0x08) | (identity ? 0x10 : 0)));
                if (types[c] == typeof(string))
                {
                    w.Write((byte)0xE7);
                    // Every text column is announced with the same 8000-byte maximum whatever its
                    // declared size, while SQL Server reports each column's own length.
                    w.Write((ushort)8000);
                    w.Write(Collation);
                }
                else
                {
                    w.Write((byte)(types[c] == typeof(bool) ? 0x68 : types[c] == typeof(double) ? 0x6D : 0x26));
                    w.Write((byte)(types[c] == typeof(bool) ? 1 : types[c] == typeof(int) ? 4 : 8));
                }
                BVarChar(w, reader.GetName(c));
            }
            if (browse)
            {
                List<string> tables = schema.Rows.Cast<DataRow>().Select(r => r["BaseTableName"].ToString()).Where(t => t != "").Distinct().ToList();
                Token(w, 0xA4, t =>
                {
                    foreach (string table in tables)
                    {
                        t.Write((byte)1);
                        t.Write((ushort)table.Length);
                        t.Write(Encoding.Unicode.GetBytes(table));
                    }
                });
                Token(w, 0xA5, t =>
                {
                    for (int c = 0; c < types.Length; c++)
                    {
                        DataRow column = schema.Rows[c];
                        string baseColumn = column["BaseColumnName"].ToString();
                        bool renamed = baseColumn != "" && baseColumn != reader.GetName(c);
                        t.Write((byte)(c + 1));
                        t.Write((byte)(tables.IndexOf(column["BaseTableName"].ToString()) + 1));
                        t.Write((byte)((baseColumn == "" ? 0x04 : 0) | (true.Equals(column["IsKey"]) ? 0x08 : 0) | (renamed ? 0x20 : 0)));
                        if (renamed)
                            BVarChar(t, baseColumn);
                    }
                });
            }
            return types;
        }

        static void WriteValue(BinaryWriter w, Type type, object value)
        {
            if (value == null || value is DBNull)
            {
                if (type == typeof(string))
                    w.Write((ushort)0xFFFF);
                else
                    w.Write((byte)0);
            }
            else if (type == typeof(string))
            {
                byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
                w.Write((ushort)text.Length);
                w.Write(text);
            }
            else if (type == typeof(bool))
            {
                w.Write((byte)1);
                w.Write(Convert.ToBoolean(value));
            }
            else if (type == typeof(double))
            {
                w.Write((byte)8);
                w.Write(Convert.ToDouble(value, CultureInfo.InvariantCulture));
            }
            else if (type == typeof(int))
            {
                w.Write((byte)4);
                w.Write(Convert.ToInt32(value, CultureInfo.InvariantCulture));
            }
            else
            {
                w.Write((byte)8);
                w.Write(Convert.ToInt64(value, CultureInfo.InvariantCulture));
            }
        }

        static void Error(BinaryWriter w, string message)
        {
            Token(w, 0xAA, t =>
            {
                t.Write(50000);
                t.Write((byte)1);
                t.Write((byte)16);
                t.Write((ushort)message.Length);
                t.Write(Encoding.Unicode.GetBytes(message));
                BVarChar(t, "dalneNor");
                BVarChar(t, "");
                t.Write(1);
            });
        }

        static void Done(BinaryWriter w, byte token, ushort status, ushort command, long count)
        {
            w.Write(token);
            w.Write(status);
            w.Write(command);
            w.Write(count);
        }

        /// <summary>
        /// Writes a token whose body follows its two-byte length.
        /// </summary>
        static void Token(BinaryWriter w, byte token, Action<BinaryWriter> body)
        {
            MemoryStream buffer = new MemoryStream();
            body(new BinaryWriter(buffer, Encoding.Unicode));
            w.Write(token);
            w.Write((ushort)buffer.Length);
            w.Write(buffer.ToArray());
        }

        static void BVarChar(BinaryWriter w, string text)
        {
            w.Write((byte)text.Length);
            w.Write(Encoding.Unicode.GetBytes(text));
        }

        /// <summary>
        /// Cuts sql at each semicolon outside quotes and brackets, dropping empty statements.
        /// </summary>
        static List<string> Split(string sql)
        {
            List<string> statements = new List<string>();
            StringBuilder statement = new StringBuilder();
            char quote = '\0';
            foreach (char ch in sql)
            {
                if (quote != '\0')
                    quote = ch == quote ? '\0' : quote;
                else if (ch == '\'' || ch == '"')
                    quote = ch;
                else if (ch == '[')
                    quote = ']';
                if (ch == ';' && quote == '\0')
                {
                    statements.Add(statement.ToString().Trim());
                    statement.Clear();
                }
                else
                {
                    statement.Append(ch);
                }
            }
            statements.Add(statement.ToString().Trim());
            return statements.Where(s => s != "").ToList();
        }

        /// <summary>
        /// Turns what SQL Server takes and SQLite lacks into SQLite's form.
        /// </summary>
        static string Rewrite(string sql, string database)
        {
            sql = Regex.Replace(sql, @"\bint\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)", "integer", RegexOptions.IgnoreCase);
            sql = Regex.Replace(sql, @"^select\s+(.*?)\s+into\s+(\S+)\s+from\s", "create table $2 as select $1 from ", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            Match top = Regex.Match(sql, @"^(select\s+(?:distinct\s+)?)top\s+(\d+)\s+", RegexOptions.IgnoreCase);
            if (top.Success)
                sql = top.Groups[1].Value + sql.Substring(top.Length) + " limit " + top.Groups[2].Value;
            // Only tables are listed, each under schema dbo and the session's database name, while
            // SQL Server's INFORMATION_SCHEMA.TABLES also lists views, with TABLE_TYPE VIEW.
            return Regex.Replace(sql, @"\bINFORMATION_SCHEMA\.TABLES\b", "(select '" + database.Replace("'", "''") +
                "' as TABLE_CATALOG, 'dbo' as TABLE_SCHEMA, name as TABLE_NAME, 'BASE TABLE' as TABLE_TYPE from sqlite_master where type = 'table')", RegexOptions.IgnoreCase);
        }
    }
}
