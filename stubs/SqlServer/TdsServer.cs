// ZASTĘPNIK (stand-in) serwera Microsoft SQL Server: SQL Server nie jest tu dostępny, a żaden
// pakiet z rejestru go nie zastępuje. Serwer TDS na 127.0.0.1 (port z wiersza poleceń), z którym
// łączy się System.Data.SqlClient: PRELOGIN bez szyfrowania, LOGIN7 sprawdzany względem
// użytkownika i hasła z wiersza poleceń, wsady SQL i RPC sp_executesql. Dane są w bazie SQLite
// w pamięci (Mono.Data.Sqlite); T-SQL projektu tłumaczy Database.cs.
// Użycie: mono SqlServerStub.exe <port> <użytkownik> <hasło> [skrypt.sql ...]
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("Użycie: SqlServerStub.exe <port> <użytkownik> <hasło> [skrypt.sql ...]");
                return 2;
            }
            Database db = new Database();
            foreach (string script in args.Skip(3))
                db.RunScript(File.ReadAllText(script));
            // Listens only on the loopback address, so unlike SQL Server it cannot be reached from
            // other machines. Each accepted connection runs on its own background thread against
            // the one shared Database.
            TcpListener listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
            listener.Start();
            Console.WriteLine("SqlServerStub: nasłuch na 127.0.0.1:" + args[0]);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Session session = new Session(client, db, args[1], args[2]);
                new Thread(session.Run) { IsBackground = true }.Start();
            }
        }
    }

    /// <summary>
    /// Jedno połączenie klienta: pakiety TDS i tokeny odpowiedzi.
    /// </summary>
    class Session
    {
        const byte DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        static readonly byte[] Collation = { 0x15, 0x04, 0xD0, 0x00, 0x00 }; // pl-PL, CI_AS: strona kodowa 1250
        static readonly Encoding Ansi = Encoding.GetEncoding(1250);

        readonly TcpClient client;
        readonly Stream stream;
        readonly Database db;
        readonly string user, password;
        byte packetId;

        public Session(TcpClient client, Database db, string user, string password)
        {
            this.client = client;
            stream = client.GetStream();
            this.db = db;
            this.user = user;
            this.password = password;
        }

        public void Run()
        {
            try
            {
                byte type;
                byte[] msg;
                while ((msg = ReadMessage(out type)) != null)
                {
                    switch (type)
                    {
                        case 0x12: Send(Prelogin()); break;
                        case 0x10: if (!Login(msg)) return; break;
                        case 0x01:
                            int headers = AllHeaders(msg);
                            Send(Execute(Encoding.Unicode.GetString(msg, headers, msg.Length - headers), null, false));
                            break;
                        case 0x03: Send(Rpc(msg)); break;
                        // An attention (cancel) message is only acknowledged. The previous batch
                        // has already run to completion before this message is read, so nothing is
                        // stopped, unlike SQL Server, which cancels the running request.
                        case 0x06: Send(Done(0xFD, DoneAttn, 0, 0)); break;
                        default: Send(Done(0xFD, 0, 0, 0)); break;
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            finally { client.Close(); }
        }

        byte[] ReadMessage(out byte type)
        {
            MemoryStream ms = new MemoryStream();
            type = 0;
            byte[] header = new byte[8];
            while (true)
            {
                if (!ReadFull(header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadFull(body, body.Length))
                    return null;
                ms.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return ms.ToArray();
            }
        }

        bool ReadFull(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        void Send(byte[] payload)
        {
            // Outgoing packets are never larger than 4096 bytes, and the login reply announces no
            // packet-size change, whereas SQL Server agrees on the size the client asks for.
            const int max = 4096 - 8;
            int pos = 0;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                byte[] packet = new byte[n + 8];
                packet[0] = 0x04;
                packet[1] = (byte)(pos + n >= payload.Length ? 0x01 : 0x00);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)(n + 8);
                packet[6] = ++packetId;
                Buffer.BlockCopy(payload, pos, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                pos += n;
            } while (pos < payload.Length);
            stream.Flush();
        }

        static int AllHeaders(byte[] msg)
        {
            return msg.Length >= 4 ? (int)BitConverter.ToUInt32(msg, 0) : 0;
        }

        /// <summary>
        /// The reply always declares encryption unsupported, so the client sends the login and all
        /// data without TLS, while SQL Server can negotiate TLS.
        /// </summary>
        static byte[] Prelogin()
        {
            // VERSION, ENCRYPTION (2 = nieobsługiwane), INSTOPT, MARS, terminator
            byte[] data = { 0x0F, 0x00, 0x07, 0xD0, 0x00, 0x00, 0x02, 0x00, 0x00 };
            int[] lengths = { 6, 1, 1, 1 };
            MemoryStream ms = new MemoryStream();
            int offset = 4 * 5 + 1;
            for (int i = 0; i < 4; i++)
            {
                ms.WriteByte((byte)i);
                ms.WriteByte((byte)(offset >> 8)); ms.WriteByte((byte)offset);
                ms.WriteByte(0); ms.WriteByte((byte)lengths[i]);
                offset += lengths[i];
            }
            ms.WriteByte(0xFF);
            ms.Write(data, 0, data.Length);
            return ms.ToArray();
        }

        bool Login(byte[] msg)
        {
            Func<int, string> text = pos => Encoding.Unicode.GetString(msg, BitConverter.ToUInt16(msg, pos), BitConverter.ToUInt16(msg, pos + 2) * 2);
            byte[] pwd = new byte[BitConverter.ToUInt16(msg, 46) * 2];
            Buffer.BlockCopy(msg, BitConverter.ToUInt16(msg, 44), pwd, 0, pwd.Length);
            for (int i = 0; i < pwd.Length; i++)
            {
                int b = pwd[i] ^ 0xA5;
                pwd[i] = (byte)(((b << 4) | (b >> 4)) & 0xFF);
            }
            string login = text(40);
            string database = text(68);
            Tokens t = new Tokens();
            // Only the single user and password given on the command line are accepted. The
            // database name from the login is echoed back without checking that it exists, whereas
            // SQL Server rejects a login to an unknown database.
            if (login != user || Encoding.Unicode.GetString(pwd) != password)
            {
                t.Error(18456, 1, 14, "Login failed for user '" + login + "'.");
                t.Raw(Done(0xFD, DoneError, 0, 0));
                Send(t.ToArray());
                return false;
            }
            t.EnvChange(1, Utf16(database), Utf16(string.Empty), true);
            t.EnvChange(7, Collation, new byte[0], false);
            // LOGINACK: interfejs SQL, TDS 7.4, nazwa i wersja programu
            byte[] name = Utf16("SqlServerStub");
            t.W.Write((byte)0xAD);
            t.W.Write((ushort)(1 + 4 + 1 + name.Length + 4));
            t.W.Write((byte)1);
            t.W.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            t.W.Write((byte)(name.Length / 2)); t.W.Write(name);
            t.W.Write(new byte[] { 15, 0, 0, 0 });
            t.Raw(Done(0xFD, 0, 0, 0));
            Send(t.ToArray());
            return true;
        }

        byte[] Rpc(byte[] msg)
        {
            int pos = AllHeaders(msg);
            ushort nameLength = BitConverter.ToUInt16(msg, pos); pos += 2;
            string proc;
            if (nameLength == 0xFFFF) { proc = BitConverter.ToUInt16(msg, pos) == 10 ? "sp_executesql" : "?"; pos += 2; }
            else { proc = Encoding.Unicode.GetString(msg, pos, nameLength * 2); pos += nameLength * 2; }
            pos += 2; // flagi opcji
            List<KeyValuePair<string, object>> pars = new List<KeyValuePair<string, object>>();
            while (pos < msg.Length)
            {
                string pname = Encoding.Unicode.GetString(msg, pos + 1, msg[pos] * 2);
                pos += 1 + msg[pos] * 2 + 1;
                pars.Add(new KeyValuePair<string, object>(pname, ReadValue(msg, ref pos)));
            }
            // Only sp_executesql is run, called either by name or by procedure ID 10. Any other
            // procedure gets error 2812 as if it did not exist, even one that SQL Server provides.
            if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || pars.Count == 0)
            {
                Tokens t = new Tokens();
                t.Error(2812, 62, 16, "Could not find stored procedure '" + proc + "'.");
                t.Raw(Done(0xFE, DoneError, 0, 0));
                return t.ToArray();
            }
            Dictionary<string, object> values = pars.Skip(2).ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
            return Execute(Convert.ToString(pars[0].Value), values, true);
        }

        static object ReadValue(byte[] m, ref int pos)
        {
            byte type = m[pos++];
            switch (type)
            {
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        pos++; // długość maksymalna
                        int len = m[pos++];
                        int start = pos;
                        pos += len;
                        if (len == 0) return DBNull.Value;
                        if (type == 0x26) return len == 8 ? BitConverter.ToInt64(m, start) : len == 4 ? BitConverter.ToInt32(m, start) : len == 2 ? BitConverter.ToInt16(m, start) : (long)m[start];
                        if (type == 0x68) return m[start] != 0 ? 1 : 0;
                        if (type == 0x6D) return len == 8 ? BitConverter.ToDouble(m, start) : BitConverter.ToSingle(m, start);
                        if (type == 0x6E) return (double)(len == 8 ? ((long)BitConverter.ToInt32(m, start) << 32 | BitConverter.ToUInt32(m, start + 4)) : BitConverter.ToInt32(m, start)) / 10000.0;
                        if (type == 0x24) return new Guid(m.Skip(start).Take(16).ToArray()).ToString().ToUpper();
                        DateTime dt = new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(m, start)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(m, start + 4) / 0.3));
                        return Database.FormatDate(dt);
                    }
                case 0x6A: case 0x6C:
                    {
                        pos += 2;
                        int scale = m[pos++];
                        int len = m[pos++];
                        int start = pos;
                        pos += len;
                        if (len == 0) return DBNull.Value;
                        BigInteger v = new BigInteger(m.Skip(start + 1).Take(len - 1).Concat(new byte[] { 0 }).ToArray());
                        // Decimal and numeric parameters are turned into double, so values with
                        // more than about 15 significant digits lose precision, unlike SQL Server,
                        // which keeps decimals exact.
                        return (double)((decimal)v / (decimal)Math.Pow(10, scale)) * (m[start] == 1 ? 1 : -1);
                    }
                case 0xE7: case 0xA7: case 0xEF: case 0xAF: case 0xA5: case 0xAD:
                    {
                        int max = BitConverter.ToUInt16(m, pos);
                        pos += 2;
                        if (type != 0xA5 && type != 0xAD) pos += 5;
                        byte[] data;
                        if (max == 0xFFFF)
                        {
                            ulong total = BitConverter.ToUInt64(m, pos); pos += 8;
                            if (total == ulong.MaxValue) return DBNull.Value;
                            MemoryStream ms = new MemoryStream();
                            int chunk;
                            while ((chunk = (int)BitConverter.ToUInt32(m, pos)) != 0)
                            {
                                ms.Write(m, pos + 4, chunk);
                                pos += 4 + chunk;
                            }
                            pos += 4;
                            data = ms.ToArray();
                        }
                        else
                        {
                            int len = BitConverter.ToUInt16(m, pos); pos += 2;
                            if (len == 0xFFFF) return DBNull.Value;
                            data = m.Skip(pos).Take(len).ToArray();
                            pos += len;
                        }
                        if (type == 0xA5 || type == 0xAD) return data;
                        return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(data) : Ansi.GetString(data);
                    }
                default:
                    throw new NotSupportedException("Nieobsługiwany typ parametru 0x" + type.ToString("X2"));
            }
        }

        /// <summary>
        /// Wykonuje wsad i buduje tokeny odpowiedzi: COLMETADATA, ROW, DONE (w RPC DONEINPROC,
        /// RETURNSTATUS, DONEPROC), ERROR przy błędzie.
        /// </summary>
        byte[] Execute(string sql, Dictionary<string, object> pars, bool rpc)
        {
            Tokens t = new Tokens();
            byte doneToken = rpc ? (byte)0xFF : (byte)0xFD;
            List<Result> results;
            string error = null;
            try { results = db.Execute(sql, pars ?? new Dictionary<string, object>()); }
            catch (StatementException ex) { results = ex.Done; error = ex.Message; }
            foreach (Result r in results)
            {
                if (r.Columns != null)
                {
                    WriteColumns(t, r);
                    foreach (object[] row in r.Rows)
                        WriteRow(t, r.Columns, row);
                }
                if (r.CurCmd != 0)
                    t.Raw(Done(doneToken, (ushort)(DoneMore | DoneCount), r.CurCmd, r.Count));
                else
                    t.Raw(Done(doneToken, DoneMore, 0, 0));
            }
            if (error != null)
            {
                // Every failure is reported as error 50000 with severity 16 and the SQLite or
                // translator message, where SQL Server would send its own number for the specific
                // error.
                t.Error(50000, 1, 16, error);
                t.Raw(Done(doneToken, DoneError, 0, 0));
            }
            if (rpc)
            {
                t.W.Write((byte)0x79); t.W.Write(error == null ? 0 : 1);
                t.Raw(Done(0xFE, error == null ? (ushort)0 : DoneError, 0, 0));
            }
            else
                t.Raw(Done(0xFD, error == null ? (ushort)0 : DoneError, 0, 0));
            return t.ToArray();
        }

        static byte[] Done(byte token, ushort status, ushort curCmd, long count)
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter w = new BinaryWriter(ms);
            w.Write(token); w.Write(status); w.Write(curCmd); w.Write(count);
            return ms.ToArray();
        }

        static void WriteColumns(Tokens t, Result r)
        {
            t.W.Write((byte)0x81);
            t.W.Write((ushort)r.Columns.Count);
            foreach (Column c in r.Columns)
            {
                // Every column is advertised as nullable and updatable whatever its declaration,
                // whereas SQL Server marks NOT NULL and read-only columns as such.
                t.W.Write(0u);
                // nullable, zapisywalna, identity
                t.W.Write((ushort)(0x0001 | 0x0008 | (c.Identity ? 0x0010 : 0)));
                t.W.Write(c.Type);
                switch (c.Type)
                {
                    case 0x26: case 0x68: case 0x6D: case 0x6F: t.W.Write((byte)c.Size); break;
                    case 0x6A: t.W.Write((byte)c.Size); t.W.Write(c.Precision); t.W.Write(c.Scale); break;
                    default: t.W.Write((ushort)c.Size); t.W.Write(Collation); break;
                }
                byte[] name = Utf16(c.Name);
                t.W.Write((byte)(name.Length / 2)); t.W.Write(name);
            }
        }

        static void WriteRow(Tokens t, List<Column> cols, object[] row)
        {
            BinaryWriter w = t.W;
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++)
            {
                Column c = cols[i];
                object v = row[i];
                bool isNull = v == null || v is DBNull;
                switch (c.Type)
                {
                    case 0x26:
                        if (isNull) { w.Write((byte)0); break; }
                        w.Write((byte)c.Size);
                        long n = Convert.ToInt64(v);
                        if (c.Size == 8) w.Write(n); else if (c.Size == 4) w.Write((int)n); else if (c.Size == 2) w.Write((short)n); else w.Write((byte)n);
                        break;
                    case 0x68:
                        if (isNull) { w.Write((byte)0); break; }
                        w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0));
                        break;
                    case 0x6D:
                        if (isNull) { w.Write((byte)0); break; }
                        w.Write((byte)8); w.Write(Convert.ToDouble(v));
                        break;
                    case 0x6F:
                        DateTime dt;
                        if (isNull || !Database.TryDate(v, out dt)) { w.Write((byte)0); break; }
                        w.Write((byte)8);
                        w.Write((dt.Date - new DateTime(1900, 1, 1)).Days);
                        w.Write((uint)Math.Min(25919999, Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3)));
                        break;
                    case 0x6A:
                        if (isNull) { w.Write((byte)0); break; }
                        decimal d = Math.Round(Convert.ToDecimal(v), c.Scale);
                        byte[] mag = BigInteger.Abs(new BigInteger(d * (decimal)Math.Pow(10, c.Scale))).ToByteArray();
                        w.Write((byte)c.Size);
                        w.Write((byte)(d < 0 ? 0 : 1));
                        for (int k = 0; k < c.Size - 1; k++) w.Write(k < mag.Length ? mag[k] : (byte)0);
                        break;
                    default:
                        byte[] data = isNull ? null : (c.Type == 0xA7 ? Ansi.GetBytes(Convert.ToString(v)) : Utf16(Convert.ToString(v)));
                        if (c.Size == 0xFFFF)
                        {
                            if (data == null) { w.Write(ulong.MaxValue); break; }
                            w.Write((ulong)data.Length);
                            if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
                            w.Write(0);
                        }
                        else if (data == null) w.Write((ushort)0xFFFF);
                        else { w.Write((ushort)data.Length); w.Write(data); }
                        break;
                }
            }
        }

        static byte[] Utf16(string s)
        {
            return Encoding.Unicode.GetBytes(s ?? string.Empty);
        }

        class Tokens
        {
            readonly MemoryStream ms = new MemoryStream();
            public readonly BinaryWriter W;

            public Tokens() { W = new BinaryWriter(ms); }

            public void Raw(byte[] data) { W.Write(data); }

            public byte[] ToArray() { W.Flush(); return ms.ToArray(); }

            public void Error(int number, byte state, byte cls, string message)
            {
                byte[] text = Utf16(message), server = Utf16("SqlServerStub");
                W.Write((byte)0xAA);
                W.Write((ushort)(4 + 1 + 1 + 2 + text.Length + 1 + server.Length + 1 + 4));
                W.Write(number); W.Write(state); W.Write(cls);
                W.Write((ushort)(text.Length / 2)); W.Write(text);
                W.Write((byte)(server.Length / 2)); W.Write(server);
                W.Write((byte)0);
                W.Write(1);
            }

            public void EnvChange(byte type, byte[] newValue, byte[] oldValue, bool chars)
            {
                W.Write((byte)0xE3);
                W.Write((ushort)(1 + 1 + newValue.Length + 1 + oldValue.Length));
                W.Write(type);
                W.Write((byte)(chars ? newValue.Length / 2 : newValue.Length)); W.Write(newValue);
                W.Write((byte)(chars ? oldValue.Length / 2 : oldValue.Length)); W.Write(oldValue);
            }
        }
    }
}
