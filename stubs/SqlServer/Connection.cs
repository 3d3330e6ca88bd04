// Stand-in for SQL Server, for the ZalveRia module's tests and start: it speaks a small part
// of TDS 7.4 (what System.Data.SqlClient needs) and hands the statements to SQLite.
// This file: one client connection (PRELOGIN, LOGIN7, SQL batch, RPC sp_executesql,
// transaction manager requests, attention), with its own SQLite connection.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
using System.Numerics;
using System.Text;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// Serves one client socket in a loop. Each TDS message is read, answered by Handle and sent
    /// back. Statements run on the connection's own SQLite database, and changes in its transaction
    /// state are reported to the client as ENVCHANGE tokens. Unlike SQL Server, this stub accepts
    /// the login without checking any credentials, and the only stored procedure it runs is
    /// sp_executesql.
    /// </summary>
    sealed class Connection
    {
        static int lastSpid = 50;
        static long lastTransaction;

        readonly TcpClient client;
        readonly string databasePath;
        TdsStream io;
        SqliteRunner sqlite;
        bool inTransaction;
        byte[] transactionDescriptor = new byte[8];
        int pendingPacketSize;

        public Connection(TcpClient client, string databasePath)
        {
            this.client = client;
            this.databasePath = databasePath;
        }

        public void Run()
        {
            try
            {
                io = new TdsStream(client.GetStream(), (ushort)Interlocked.Increment(ref lastSpid));
                sqlite = new SqliteRunner(databasePath);
                while (io.Read(out byte type, out byte status, out byte[] payload))
                {
                    // A reset only rolls back an open transaction here, while SQL Server's
                    // connection reset also clears other session state such as temporary tables
                    // and SET options.
                    if ((status & TdsStream.StatusReset) != 0 && inTransaction)
                    {
                        sqlite.Exec("ROLLBACK");
                        inTransaction = false;
                    }
                    io.Send(Handle(type, payload));
                    if (pendingPacketSize > 0) { io.PacketSize = pendingPacketSize; pendingPacketSize = 0; }
                }
            }
            catch (Exception e) when (e is IOException || e is SocketException || e is ObjectDisposedException)
            {
                // client went away
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("connection closed: " + e.Message);
            }
            finally
            {
                sqlite?.Dispose();   // closing rolls back an open transaction
                client.Dispose();
            }
        }

        byte[] Handle(byte type, byte[] payload)
        {
            switch (type)
            {
                case TdsStream.PreLogin: return PreLoginReply();
                case TdsStream.Login7: return LoginReply(payload);
                case TdsStream.Attention:
                    var w = new TdsWriter();
                    w.Done(TdsWriter.TokDone, TdsWriter.DoneAttn, 0, 0);
                    return w.ToArray();
                case TdsStream.Batch:
                    var r = new TdsReader(payload);
                    r.SkipAllHeaders();
                    return Execute(r.Rest(), null, false);
                case TdsStream.Rpc: return Guarded(() => Rpc(payload), true);
                case TdsStream.TransactionManager: return Guarded(() => TransactionRequest(payload), false);
                default: throw new IOException("unsupported TDS packet type " + type);
            }
        }

        /// <summary>Turns a failure to understand a request into an ERROR reply.</summary>
        static byte[] Guarded(Func<byte[]> handler, bool rpc)
        {
            try
            {
                return handler();
            }
            catch (Exception e) when (e is DbError || e is NotSupportedException || e is InvalidDataException || e is ArgumentException || e is IndexOutOfRangeException)
            {
                var w = new TdsWriter();
                // Every error gets number 50000 in this stub, whereas SQL Server reports each kind
                // of error under its own number.
                w.Error(50000, e.Message);
                w.Done(rpc ? TdsWriter.TokDoneProc : TdsWriter.TokDone, TdsWriter.DoneError, 0, 0);
                return w.ToArray();
            }
        }

        static byte[] PreLoginReply()
        {
            var w = new TdsWriter();
            int offset = 4 * 5 + 1;
            void Option(byte token, int length)
            {
                w.Byte(token);
                w.Byte((byte)(offset >> 8)); w.Byte((byte)offset);
                w.Byte((byte)(length >> 8)); w.Byte((byte)length);
                offset += length;
            }
            Option(0, 6);   // VERSION
            Option(1, 1);   // ENCRYPTION
            Option(2, 1);   // INSTOPT
            Option(4, 1);   // MARS
            w.Byte(0xFF);
            w.Bytes(new byte[] { 12, 0, 0x07, 0xD0, 0, 0 });
            w.Byte(2);      // ENCRYPT_NOT_SUP
            w.Byte(0);      // instance name accepted
            w.Byte(0);      // no MARS
            return w.ToArray();
        }

        byte[] LoginReply(byte[] login)
        {
            int requested = BitConverter.ToInt32(login, 8);
            int packetSize = requested <= 0 ? 4096 : Math.Clamp(requested, 512, 32767);
            int dbOffset = BitConverter.ToUInt16(login, 68), dbLength = BitConverter.ToUInt16(login, 70);
            string database = dbLength > 0 ? Encoding.Unicode.GetString(login, dbOffset, dbLength * 2) : "master";

            var w = new TdsWriter();
            w.EnvChange(TdsWriter.EnvDatabase, database, "master");
            w.EnvChange(TdsWriter.EnvCollation, TdsWriter.Collation, new byte[0]);
            w.EnvChange(TdsWriter.EnvLanguage, "us_english", "");
            w.LoginAck();
            w.EnvChange(TdsWriter.EnvPacketSize, packetSize.ToString(CultureInfo.InvariantCulture), "4096");
            w.Done(TdsWriter.TokDone, 0, 0, 0);
            pendingPacketSize = packetSize;
            return w.ToArray();
        }

        /// <summary>Runs a statement list; rpc replies end with RETURNSTATUS and DONEPROC.</summary>
        byte[] Execute(string text, IDictionary<string, object> parameters, bool rpc)
        {
            var w = new TdsWriter();
            bool failed = false;
            try
            {
                sqlite.Run(SqlTranslator.Translate(text), parameters, w,
                    rpc ? TdsWriter.TokDoneInProc : TdsWriter.TokDone);
            }
            catch (DbError e)
            {
                w.Error(50000, e.Message);
                failed = true;
            }
            TransactionChange(w, TdsWriter.EnvCommitTran);
            if (rpc)
            {
                if (!failed) w.ReturnStatus(0);
                w.Done(TdsWriter.TokDoneProc, failed ? TdsWriter.DoneError : (ushort)0, 0, 0);
            }
            else w.Done(TdsWriter.TokDone, failed ? TdsWriter.DoneError : (ushort)0, 0, 0);
            return w.ToArray();
        }

        /// <summary>Reports a transaction begun or ended (by any request) with an ENVCHANGE.</summary>
        void TransactionChange(TdsWriter w, int endType)
        {
            bool now = sqlite.InTransaction;
            if (now && !inTransaction)
            {
                transactionDescriptor = BitConverter.GetBytes(Interlocked.Increment(ref lastTransaction));
                w.EnvChange(TdsWriter.EnvBeginTran, transactionDescriptor, new byte[0]);
            }
            else if (!now && inTransaction)
                w.EnvChange(endType, new byte[0], transactionDescriptor);
            inTransaction = now;
        }

        byte[] Rpc(byte[] payload)
        {
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            ushort nameLength = r.UShort();
            string procedure = nameLength == 0xFFFF ? "#" + r.UShort() : r.Unicode(nameLength);
            r.UShort();   // option flags
            var values = new List<object>();
            var parameters = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            while (!r.AtEnd)
            {
                byte next = payload[r.Pos];
                if (next == 0x80 || next == 0xFF) break;   // a further RPC in the same request is not run
                string name = r.BVarChar();
                r.Byte();   // status flags (output parameters get no value back)
                object value = ReadParameter(r);
                values.Add(value);
                if (values.Count > 2) parameters[name.TrimStart('@')] = value;
            }
            string p = procedure.ToLowerInvariant();
            if (p != "#10" && p != "sp_executesql" && p != "sys.sp_executesql")
                throw new NotSupportedException("Only sp_executesql is supported by this server, not " + procedure + ".");
            if (values.Count == 0 || !(values[0] is string statement))
                throw new DbError("sp_executesql needs a statement.");
            return Execute(statement, parameters, true);
        }

        /// <summary>Reads one RPC parameter's TYPE_INFO and value, as a value SQLite binds directly.</summary>
        static object ReadParameter(TdsReader r)
        {
            byte type = r.Byte();
            byte[] b;
            switch (type)
            {
                case 0x1F: return null;                                          // NULLTYPE
                case 0x30: return (long)r.Byte();                                // TINYINT
                case 0x32: return r.Byte() != 0 ? 1L : 0L;                       // BIT
                case 0x34: return (long)(short)r.UShort();                       // SMALLINT
                case 0x38: return (long)r.Int();                                 // INT
                case 0x7F: return r.Long();                                      // BIGINT
                case 0x3B: return (double)BitConverter.ToSingle(r.Bytes(4), 0);  // REAL
                case 0x3E: return BitConverter.ToDouble(r.Bytes(8), 0);          // FLOAT
                case 0x3D: return DateTimeText(r.Bytes(8));                      // DATETIME
                case 0x3A: return DateTimeText(r.Bytes(4));                      // SMALLDATETIME
                case 0x3C: case 0x7A: return Money(r.Bytes(type == 0x3C ? 8 : 4));

                case 0x26: case 0x68: case 0x6D: case 0x6F: case 0x6E: case 0x24:  // INTN BITN FLTN DATETIMN MONEYN GUID
                    r.Byte();
                    b = r.Bytes(r.Byte());
                    if (b.Length == 0) return null;
                    switch (type)
                    {
                        case 0x26:
                            return b.Length == 1 ? b[0] : b.Length == 2 ? BitConverter.ToInt16(b, 0)
                                : b.Length == 4 ? BitConverter.ToInt32(b, 0) : BitConverter.ToInt64(b, 0);   // a long
                        case 0x68: return b[0] != 0 ? 1L : 0L;
                        case 0x6D: return b.Length == 4 ? BitConverter.ToSingle(b, 0) : BitConverter.ToDouble(b, 0);
                        case 0x6F: return DateTimeText(b);
                        case 0x6E: return Money(b);
                        default: return new Guid(b).ToString().ToUpperInvariant();
                    }

                case 0x6A: case 0x6C:                                            // DECIMALN NUMERICN
                    r.Byte(); r.Byte();
                    byte scale = r.Byte();
                    b = r.Bytes(r.Byte());
                    return b.Length == 0 ? null : Decimal(b, scale);

                case 0x28:                                                       // DATEN
                    b = r.Bytes(r.Byte());
                    return b.Length == 0 ? null : Date(b, 0).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
                case 0x2A:                                                       // DATETIME2N
                    byte timeScale = r.Byte();
                    b = r.Bytes(r.Byte());
                    if (b.Length == 0) return null;
                    var time = new byte[8];
                    Buffer.BlockCopy(b, 0, time, 0, b.Length - 3);
                    long units = BitConverter.ToInt64(time, 0);
                    for (int i = timeScale; i < 7; i++) units *= 10;
                    return Date(b, b.Length - 3).AddTicks(units).ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);

                case 0xE7: case 0xEF: case 0xA7: case 0xAF:                      // NVARCHAR NCHAR VARCHAR CHAR
                {
                    ushort max = r.UShort();
                    r.Bytes(5);   // collation
                    b = max == 0xFFFF ? r.Plp() : ShortLength(r);
                    if (b == null) return null;
                    // Single-byte text is decoded as Latin-1 whatever collation the client sent,
                    // whereas SQL Server uses that collation's code page.
                    return type == 0xE7 || type == 0xEF ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b);
                }
                case 0xA5: case 0xAD:                                            // VARBINARY BINARY
                    return r.UShort() == 0xFFFF ? r.Plp() : ShortLength(r);

                case 0x63: case 0x23: case 0x22:                                 // NTEXT TEXT IMAGE
                {
                    r.Int();
                    if (type != 0x22) r.Bytes(5);
                    int length = r.Int();
                    if (length < 0) return null;
                    b = r.Bytes(length);
                    return type == 0x63 ? Encoding.Unicode.GetString(b) : type == 0x23 ? Encoding.Latin1.GetString(b) : b;
                }
            }
            throw new NotSupportedException("Parameter type 0x" + type.ToString("X2") + " is not supported by this server.");
        }

        static byte[] ShortLength(TdsReader r)
        {
            ushort length = r.UShort();
            return length == 0xFFFF ? null : r.Bytes(length);
        }

        /// <summary>datetime (days since 1900 + 1/300 s) or smalldatetime (days + minutes), as text.</summary>
        static string DateTimeText(byte[] b)
        {
            var value = b.Length == 4
                ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(b, 0)).AddMinutes(BitConverter.ToUInt16(b, 2))
                : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(b, 0))
                    .AddTicks((long)Math.Round(BitConverter.ToUInt32(b, 4) * (double)TimeSpan.TicksPerSecond / 300));
            return value.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        }

        static DateTime Date(byte[] b, int offset) =>
            DateTime.MinValue.AddDays(b[offset] | (b[offset + 1] << 8) | (b[offset + 2] << 16));

        static double Money(byte[] b) =>
            (b.Length == 4 ? BitConverter.ToInt32(b, 0) : ((long)BitConverter.ToInt32(b, 0) << 32) | BitConverter.ToUInt32(b, 4)) / 10000.0;

        /// <summary>Sign byte and little-endian magnitude to a double (decimals are bound as numbers).</summary>
        static double Decimal(byte[] b, byte scale)
        {
            // DECIMAL and NUMERIC parameters end up as doubles, so digits beyond a double's
            // precision are lost, unlike SQL Server, which keeps the exact value.
            var magnitude = new byte[b.Length - 1];
            Buffer.BlockCopy(b, 1, magnitude, 0, magnitude.Length);
            var value = new BigInteger(magnitude, isUnsigned: true);
            double result = value < (BigInteger.One << 96)
                ? (double)new decimal((int)(uint)(value & uint.MaxValue), (int)(uint)((value >> 32) & uint.MaxValue),
                    (int)(uint)(value >> 64), false, scale)
                : (double)value / Math.Pow(10, scale);
            return b[0] == 1 ? result : -result;
        }

        byte[] TransactionRequest(byte[] payload)
        {
            var r = new TdsReader(payload);
            r.SkipAllHeaders();
            ushort request = r.UShort();
            var w = new TdsWriter();
            int endType = TdsWriter.EnvCommitTran;
            try
            {
                switch (request)
                {
                    case 5:   // TM_BEGIN_XACT
                        r.Byte();   // isolation level: SQLite's own
                        if (inTransaction) throw new DbError("A transaction is already open on this connection.");
                        sqlite.Exec("BEGIN IMMEDIATE");
                        break;
                    case 7:   // TM_COMMIT_XACT
                        sqlite.Exec("COMMIT");
                        break;
                    case 8:   // TM_ROLLBACK_XACT
                        endType = TdsWriter.EnvRollbackTran;
                        string savepoint = TransactionName(r);
                        if (savepoint.Length > 0) sqlite.Exec("ROLLBACK TO " + Quote(savepoint));
                        else if (sqlite.InTransaction) sqlite.Exec("ROLLBACK");
                        break;
                    case 9:   // TM_SAVE_XACT
                        sqlite.Exec("SAVEPOINT " + Quote(TransactionName(r)));
                        break;
                    default:
                        throw new NotSupportedException("Transaction manager request " + request + " is not supported by this server.");
                }
                TransactionChange(w, endType);
                w.Done(TdsWriter.TokDone, 0, 0, 0);
            }
            catch (DbError e)
            {
                w.Error(50000, e.Message);
                TransactionChange(w, TdsWriter.EnvRollbackTran);
                w.Done(TdsWriter.TokDone, TdsWriter.DoneError, 0, 0);
            }
            return w.ToArray();
        }

        /// <summary>A transaction or savepoint name: a length byte (SqlClient counts bytes), UCS-2.</summary>
        static string TransactionName(TdsReader r)
        {
            int length = r.Byte();
            return Encoding.Unicode.GetString(r.Bytes(length));
        }

        static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";
    }
}
