// Stand-in for SQL Server, for the ZalveRia module's tests and start: it speaks a small part
// of TDS 7.4 (what System.Data.SqlClient needs) and hands the statements to SQLite.
// This file: TDS packets, reading request payloads and writing reply tokens.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads and writes whole TDS messages (one or more packets) on a stream.</summary>
    sealed class TdsStream
    {
        public const byte Batch = 1, Rpc = 3, Reply = 4, Attention = 6, TransactionManager = 14, Login7 = 16, PreLogin = 18;
        public const byte StatusEom = 0x01, StatusReset = 0x08, StatusResetSkipTran = 0x10;

        readonly Stream stream;
        readonly ushort spid;
        public int PacketSize = 4096;

        public TdsStream(Stream stream, ushort spid) { this.stream = stream; this.spid = spid; }

        /// <summary>Next client message; false at end of stream. Status is that of the first packet.</summary>
        public bool Read(out byte type, out byte status, out byte[] payload)
        {
            type = 0; status = 0; payload = null;
            var body = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header)) return false;
                if (first) { type = header[0]; status = header[1]; first = false; }
                int length = (header[2] << 8) | header[3];
                if (length < 8) throw new IOException("bad TDS packet length");
                var data = new byte[length - 8];
                if (!ReadExactly(data)) return false;
                body.Write(data, 0, data.Length);
                if ((header[1] & StatusEom) != 0) break;
            }
            payload = body.ToArray();
            return true;
        }

        bool ReadExactly(byte[] buffer)
        {
            int done = 0;
            while (done < buffer.Length)
            {
                int n = stream.Read(buffer, done, buffer.Length - done);
                if (n <= 0) return false;
                done += n;
            }
            return true;
        }

        /// <summary>Sends one reply message, split into packets of the negotiated size.</summary>
        public void Send(byte[] message)
        {
            int chunk = PacketSize - 8, offset = 0;
            byte packetId = 1;
            var packet = new byte[PacketSize];
            do
            {
                int n = Math.Min(chunk, message.Length - offset);
                bool last = offset + n >= message.Length;
                packet[0] = Reply;
                packet[1] = last ? StatusEom : (byte)0;
                packet[2] = (byte)((n + 8) >> 8); packet[3] = (byte)(n + 8);
                packet[4] = (byte)(spid >> 8); packet[5] = (byte)spid;
                packet[6] = packetId++; packet[7] = 0;
                Buffer.BlockCopy(message, offset, packet, 8, n);
                stream.Write(packet, 0, n + 8);
                offset += n;
            } while (offset < message.Length);
            stream.Flush();
        }
    }

    /// <summary>Little-endian reader over a request payload.</summary>
    sealed class TdsReader
    {
        readonly byte[] data;
        public int Pos;
        public TdsReader(byte[] data, int pos = 0) { this.data = data; Pos = pos; }

        public bool AtEnd => Pos >= data.Length;
        public byte Byte() => data[Pos++];
        public ushort UShort() { var v = BitConverter.ToUInt16(data, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(data, Pos); Pos += 4; return v; }
        public uint UInt() { var v = BitConverter.ToUInt32(data, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(data, Pos); Pos += 8; return v; }
        public ulong ULong() { var v = BitConverter.ToUInt64(data, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n)
        {
            if (n < 0 || Pos + n > data.Length) throw new InvalidDataException("truncated TDS request");
            var b = new byte[n]; Buffer.BlockCopy(data, Pos, b, 0, n); Pos += n; return b;
        }
        public string Unicode(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
        public string BVarChar() => Unicode(Byte());
        public string Rest() => Encoding.Unicode.GetString(data, Pos, data.Length - Pos);

        /// <summary>Skips ALL_HEADERS (transaction descriptor etc.) at the start of a request.</summary>
        public void SkipAllHeaders()
        {
            // The headers are skipped unread, so the client's transaction descriptor has no effect
            // here, unlike SQL Server, which reads it.
            int total = BitConverter.ToInt32(data, Pos);
            Pos += total;
        }

        /// <summary>A partially length-prefixed (max) value; null for NULL.</summary>
        public byte[] Plp()
        {
            ulong total = ULong();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (uint n = UInt(); n != 0; n = UInt()) ms.Write(Bytes((int)n), 0, (int)n);
            return ms.ToArray();
        }
    }

    /// <summary>Little-endian writer for reply tokens.</summary>
    sealed class TdsWriter
    {
        public const byte TokColMetadata = 0x81, TokRow = 0xD1, TokReturnStatus = 0x79, TokError = 0xAA,
            TokLoginAck = 0xAD, TokEnvChange = 0xE3, TokDone = 0xFD, TokDoneProc = 0xFE, TokDoneInProc = 0xFF;
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
        public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5;
        public const int EnvDatabase = 1, EnvLanguage = 2, EnvPacketSize = 4, EnvCollation = 7,
            EnvBeginTran = 8, EnvCommitTran = 9, EnvRollbackTran = 10;
        /// <summary>Latin1_General_CI_AS; strings travel as nvarchar so the code page rarely matters.</summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        readonly MemoryStream ms = new MemoryStream();
        public byte[] ToArray() => ms.ToArray();
        public long Length => ms.Length;

        public void Byte(byte b) => ms.WriteByte(b);
        public void Bytes(byte[] b) => ms.Write(b, 0, b.Length);
        public void UShort(int v) { Byte((byte)v); Byte((byte)(v >> 8)); }
        public void Int(int v) => Bytes(BitConverter.GetBytes(v));
        public void UInt(uint v) => Bytes(BitConverter.GetBytes(v));
        public void Long(long v) => Bytes(BitConverter.GetBytes(v));
        public void Double(double v) => Bytes(BitConverter.GetBytes(v));
        public void BVarChar(string s)
        {
            if (s.Length > 255) s = s.Substring(0, 255);
            Byte((byte)s.Length); Bytes(Encoding.Unicode.GetBytes(s));
        }
        public void UsVarChar(string s)
        {
            if (s.Length > 32000) s = s.Substring(0, 32000);
            UShort(s.Length); Bytes(Encoding.Unicode.GetBytes(s));
        }

        /// <summary>Writes a token whose body starts with a USHORT length.</summary>
        public void Sized(byte token, Action<TdsWriter> body)
        {
            var inner = new TdsWriter();
            body(inner);
            var bytes = inner.ToArray();
            Byte(token); UShort(bytes.Length); Bytes(bytes);
        }

        public void EnvChange(int type, string newValue, string oldValue) =>
            Sized(TokEnvChange, w => { w.Byte((byte)type); w.BVarChar(newValue); w.BVarChar(oldValue); });

        public void EnvChange(int type, byte[] newValue, byte[] oldValue) =>
            Sized(TokEnvChange, w =>
            {
                w.Byte((byte)type);
                w.Byte((byte)newValue.Length); w.Bytes(newValue);
                w.Byte((byte)oldValue.Length); w.Bytes(oldValue);
            });

        public void LoginAck() =>
            Sized(TokLoginAck, w =>
            {
                w.Byte(1);                                       // SQL_TSQL
                w.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });   // TDS 7.4
                // The login reply always names this fixed product and version, whatever SQLite
                // lies underneath.
                w.BVarChar("Microsoft SQL Server");
                w.Bytes(new byte[] { 12, 0, 0x07, 0xD0 });        // 12.0.2000
            });

        public void Done(byte token, ushort status, ushort curCmd, long rowCount)
        {
            Byte(token); UShort(status); UShort(curCmd); Long(rowCount);
        }

        public void Error(int number, string message, byte severity = 16) =>
            Sized(TokError, w =>
            {
                w.Int(number); w.Byte(1); w.Byte(severity);
                // The state, line number and server name are fixed, and the procedure name is
                // empty, whereas SQL Server reports its own server name and the real state and
                // line.
                w.UsVarChar(message); w.BVarChar("SQLITE"); w.BVarChar(""); w.Int(1);
            });

        public void ReturnStatus(int value) { Byte(TokReturnStatus); Int(value); }
    }
}
