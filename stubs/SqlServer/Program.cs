// Stand-in for SQL Server, which can't be had here: a small TDS 7.4 server on 127.0.0.1 that hands
// each statement, with its parameters, to an in-memory SQLite database through Mono.Data.Sqlite.
// It speaks only as much of the protocol as Mono's System.Data.SqlClient uses: PRELOGIN without
// encryption, LOGIN7 (every login is let in), SQL batches and sp_executesql calls with nvarchar
// parameters, and results as NVARCHAR columns.
// Usage: mono SqlServer.exe [port] [file.sql ...]: the port is 1433 by default, the files run at the start.
namespace SqlServer {
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Net;
    using System.Net.Sockets;
    using System.Text;
    using System.Threading;
    using Mono.Data.Sqlite;

    public static class Program {
        /// <summary>
        /// All connections share this one in-memory SQLite connection, taken in turn under the lock
        /// in Execute, so an open transaction or temporary table made by one client is seen by
        /// every other client, unlike SQL Server's separate sessions.
        /// </summary>
        private static readonly SqliteConnection Database = new SqliteConnection("Data Source=:memory:");

        // LCID 0x0409 with sort id 52 (SQL_Latin1_General_CP1_CI_AS): the collation of the server and of every string column.
        private static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public static void Main(string[] args) {
            int port = 1433;
            Database.Open();
            foreach (string arg in args) {
                int number;
                if (int.TryParse(arg, out number)) {
                    port = number;
                } else {
                    using (SqliteCommand command = new SqliteCommand(File.ReadAllText(arg), Database)) {
                        command.ExecuteNonQuery();
                    }
                }
            }
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + port);
            while (true) {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        private static void Serve(TcpClient client) {
            using (client)
            using (NetworkStream stream = client.GetStream()) {
                byte type;
                byte[] message;
                while ((message = ReadMessage(stream, out type)) != null) {
                    MemoryStream reply = new MemoryStream();
                    BinaryWriter writer = new BinaryWriter(reply);
                    try {
                        switch (type) {
                            case 0x12: PreLogin(writer); break;
                            case 0x10: Login(message, writer); break;
                            case 0x01: Batch(message, writer); break;
                            case 0x03: Rpc(message, writer); break;
                            // Other message types, such as an attention, get no reply here,
                            // whereas SQL Server answers an attention with a DONE token that
                            // acknowledges it.
                            default: continue;
                        }
                    } catch (Exception e) when (e is SqliteException || e is NotSupportedException) {
                        Error(writer, e.Message);
                    }
                    Send(stream, reply.ToArray());
                }
            }
        }

        // A message: the bodies of its packets up to the one whose status ends the message.
        private static byte[] ReadMessage(Stream stream, out byte type) {
            MemoryStream message = new MemoryStream();
            byte[] header = new byte[8];
            type = 0;
            do {
                if (!ReadFully(stream, header)) {
                    return null;
                }
                byte[] body = new byte[((header[2] << 8) | header[3]) - 8];
                if (!ReadFully(stream, body)) {
                    return null;
                }
                message.Write(body, 0, body.Length);
            } while ((header[1] & 0x01) == 0);
            type = header[0];
            return message.ToArray();
        }

        private static bool ReadFully(Stream stream, byte[] buffer) {
            for (int read = 0, count; read < buffer.Length; read += count) {
                if ((count = stream.Read(buffer, read, buffer.Length - read)) == 0) {
                    return false;
                }
            }
            return true;
        }

        // Sends a reply as tabular result packets of at most 4096 bytes, the smallest packet size.
        private static void Send(Stream stream, byte[] data) {
            int offset = 0;
            byte packet = 1;
            do {
                int size = Math.Min(data.Length - offset, 4096 - 8);
                byte status = (byte)(offset + size == data.Length ? 0x01 : 0x00);
                stream.Write(new byte[] { 0x04, status, (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packet++, 0 }, 0, 8);
                stream.Write(data, offset, size);
                offset += size;
            } while (offset < data.Length);
        }

        // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID and MARS (off).
        private static void PreLogin(BinaryWriter writer) {
            byte[][] options = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[4], new byte[] { 0 } };
            int offset = options.Length * 5 + 1;
            for (int option = 0; option < options.Length; option++) {
                writer.Write(new byte[] { (byte)option, (byte)(offset >> 8), (byte)offset, 0, (byte)options[option].Length });
                offset += options[option].Length;
            }
            writer.Write((byte)0xFF);
            foreach (byte[] data in options) {
                writer.Write(data);
            }
        }

        private static void Login(byte[] message, BinaryWriter writer) {
            string database = Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), BitConverter.ToUInt16(message, 70) * 2);
            Token(writer, 0xE3, token => { token.Write((byte)1); Text(token, database); Text(token, ""); });
            Token(writer, 0xE3, token => { token.Write((byte)7); token.Write((byte)Collation.Length); token.Write(Collation); token.Write((byte)0); });
            Token(writer, 0xAD, token => {
                token.Write((byte)1);
                token.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
                Text(token, "SQL Server stand-in");
                token.Write(new byte[] { 11, 0, 0, 0 });
            });
            Done(writer, 0x00, 0);
        }

        private static void Batch(byte[] message, BinaryWriter writer) {
            int headers = BitConverter.ToInt32(message, 0);
            // The batch text goes to SQLite as it stands, so it must be written in SQLite syntax,
            // and T-SQL that SQL Server accepts, such as TOP or GETDATE(), fails here.
            Execute(Encoding.Unicode.GetString(message, headers, message.Length - headers), new List<SqliteParameter>(), writer);
        }

        // sp_executesql: the statement, the declaration of its parameters, then their values.
        private static void Rpc(byte[] message, BinaryWriter writer) {
            BinaryReader reader = new BinaryReader(new MemoryStream(message));
            reader.ReadBytes(reader.ReadInt32() - 4);
            if (reader.ReadUInt16() != 0xFFFF || reader.ReadUInt16() != 10) {
                throw new NotSupportedException("The SQL Server stand-in serves sp_executesql alone.");
            }
            reader.ReadUInt16();
            List<SqliteParameter> parameters = new List<SqliteParameter>();
            while (reader.BaseStream.Position < message.Length) {
                string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
                reader.ReadByte();
                if (reader.ReadByte() != 0xE7) {
                    throw new NotSupportedException("The SQL Server stand-in takes nvarchar parameters alone.");
                }
                bool max = reader.ReadUInt16() == 0xFFFF;
                reader.ReadBytes(Collation.Length);
                parameters.Add(new SqliteParameter(name, max ? ReadPlp(reader) : ReadNVarChar(reader)));
            }
            string statement = (string)parameters[0].Value;
            parameters.RemoveRange(0, 2);
            Execute(statement, parameters, writer);
        }

        private static object ReadNVarChar(BinaryReader reader) {
            int length = reader.ReadUInt16();
            return length == 0xFFFF ? (object)DBNull.Value : Encoding.Unicode.GetString(reader.ReadBytes(length));
        }

        // nvarchar(max): the whole length (all ones for null), then chunks, each after its length, up to an empty one.
        private static object ReadPlp(BinaryReader reader) {
            if (reader.ReadUInt64() == ulong.MaxValue) {
                return DBNull.Value;
            }
            MemoryStream value = new MemoryStream();
            for (int length; (length = reader.ReadInt32()) != 0;) {
                value.Write(reader.ReadBytes(length), 0, length);
            }
            return Encoding.Unicode.GetString(value.ToArray());
        }

        // Each result set as COLMETADATA, a ROW a row and DONE; then DONE with the count of changed rows.
        private static void Execute(string statement, List<SqliteParameter> parameters, BinaryWriter writer) {
            lock (Database) {
                using (SqliteCommand command = new SqliteCommand(statement, Database)) {
                    command.Parameters.AddRange(parameters.ToArray());
                    using (SqliteDataReader reader = command.ExecuteReader()) {
                        do {
                            if (reader.FieldCount == 0) {
                                continue;
                            }
                            writer.Write((byte)0x81);
                            writer.Write((ushort)reader.FieldCount);
                            for (int column = 0; column < reader.FieldCount; column++) {
                                writer.Write(0);
                                writer.Write((ushort)0x0001);
                                writer.Write((byte)0xE7);
                                // Every column is declared nvarchar(4000) whatever its SQLite
                                // type, and each value is sent as text in the invariant culture,
                                // so numbers and dates reach the client as strings and not as SQL
                                // Server typed values.
                                writer.Write((ushort)8000);
                                writer.Write(Collation);
                                Text(writer, reader.GetName(column));
                            }
                            int rows = 0;
                            for (; reader.Read(); rows++) {
                                writer.Write((byte)0xD1);
                                for (int column = 0; column < reader.FieldCount; column++) {
                                    if (reader.IsDBNull(column)) {
                                        writer.Write((ushort)0xFFFF);
                                    } else {
                                        byte[] value = Encoding.Unicode.GetBytes(Convert.ToString(reader.GetValue(column), CultureInfo.InvariantCulture));
                                        writer.Write((ushort)value.Length);
                                        writer.Write(value);
                                    }
                                }
                            }
                            Done(writer, 0x11, rows);
                        } while (reader.NextResult());
                        Done(writer, reader.RecordsAffected >= 0 ? 0x10 : 0x00, Math.Max(reader.RecordsAffected, 0));
                    }
                }
            }
        }

        private static void Error(BinaryWriter writer, string message) {
            Token(writer, 0xAA, token => {
                // Every failure is reported as error 50000 at severity 16, where SQL Server gives
                // each error its own number.
                token.Write(50000);
                token.Write((byte)1);
                token.Write((byte)16);
                token.Write((ushort)message.Length);
                token.Write(Encoding.Unicode.GetBytes(message));
                Text(token, "SQL Server stand-in");
                Text(token, "");
                token.Write(1);
            });
            Done(writer, 0x02, 0);
        }

        private static void Done(BinaryWriter writer, int status, long count) {
            writer.Write((byte)0xFD);
            writer.Write((ushort)status);
            writer.Write((ushort)0);
            writer.Write(count);
        }

        // A token whose body is preceded by its length.
        private static void Token(BinaryWriter writer, byte type, Action<BinaryWriter> body) {
            MemoryStream data = new MemoryStream();
            body(new BinaryWriter(data));
            writer.Write(type);
            writer.Write((ushort)data.Length);
            writer.Write(data.ToArray());
        }

        // B_VARCHAR: a length in characters, then UTF-16.
        private static void Text(BinaryWriter writer, string text) {
            writer.Write((byte)text.Length);
            writer.Write(Encoding.Unicode.GetBytes(text));
        }
    }
}
