// Stand-in for SQL Server, for the ZalveRia module's tests and start: it speaks a small part
// of TDS 7.4 (what System.Data.SqlClient needs) and hands the statements to SQLite.
// This file: running statements on SQLite and turning their rows into TDS result tokens.
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

namespace SqlServerStandIn
{
    /// <summary>An error to hand back to the client as a TDS ERROR token.</summary>
    sealed class DbError : Exception
    {
        public DbError(string message) : base(message) { }
    }

    /// <summary>One SQLite connection; runs statement lists and writes their results as TDS tokens.</summary>
    sealed class SqliteRunner : IDisposable
    {
        readonly SqliteConnection connection;
        readonly sqlite3 db;

        public SqliteRunner(string path)
        {
            var cs = new SqliteConnectionStringBuilder { DataSource = path, Mode = SqliteOpenMode.ReadWriteCreate, Pooling = false };
            connection = new SqliteConnection(cs.ToString());
            connection.Open();
            db = connection.Handle;
            // A locked database is waited on for up to ten seconds and then fails with SQLite's
            // busy error, whereas SQL Server by default waits on a lock with no time limit.
            raw.sqlite3_busy_timeout(db, 10000);
        }

        public void Dispose() => connection.Dispose();

        /// <summary>True while a transaction is open on this connection.</summary>
        public bool InTransaction => raw.sqlite3_get_autocommit(db) == 0;

        /// <summary>Runs statements without results.</summary>
        public void Exec(string sql) => Run(sql, null, new TdsWriter(), TdsWriter.TokDone);

        /// <summary>
        /// Runs each statement of sql in turn, writing COLMETADATA/ROW for results and one DONE
        /// (with DONE_MORE) per statement. Stops at the first error with a DbError.
        /// </summary>
        public void Run(string sql, IDictionary<string, object> parameters, TdsWriter w, byte doneToken)
        {
            string remaining = sql;
            while (!string.IsNullOrWhiteSpace(remaining))
            {
                int rc = raw.sqlite3_prepare_v2(db, remaining, out sqlite3_stmt stmt, out string tail);
                // Errors carry SQLite's own message text rather than SQL Server's wording.
                if (rc != raw.SQLITE_OK) throw new DbError(Message());
                remaining = tail;
                if (stmt == null || stmt.IsInvalid) continue;   // only whitespace or comments
                using (stmt)
                {
                    Bind(stmt, parameters);
                    int columns = raw.sqlite3_column_count(stmt);
                    // All rows of a statement are read before any token is written, so a failure
                    // partway through a result sends no rows, whereas SQL Server streams rows and
                    // may send some before the error.
                    var rows = new List<object[]>();
                    while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
                        if (columns > 0) rows.Add(ReadRow(stmt, columns));
                    if (rc != raw.SQLITE_DONE) throw new DbError(Message());
                    if (columns > 0)
                    {
                        var meta = new ResultColumn[columns];
                        for (int i = 0; i < columns; i++)
                            meta[i] = ResultColumn.Choose(raw.sqlite3_column_name(stmt, i).utf8_to_string(),
                                raw.sqlite3_column_decltype(stmt, i).utf8_to_string(), rows, i);
                        ResultColumn.WriteResults(w, meta, rows);
                        w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, TdsWriter.CmdSelect, rows.Count);
                        continue;
                    }
                    ushort command = Command(raw.sqlite3_sql(stmt).utf8_to_string());
                    if (command != 0)
                        w.Done(doneToken, TdsWriter.DoneMore | TdsWriter.DoneCount, command, raw.sqlite3_changes(db));
                    else
                        w.Done(doneToken, TdsWriter.DoneMore, 0, 0);
                }
            }
        }

        string Message() => raw.sqlite3_errmsg(db).utf8_to_string();

        /// <summary>The DONE command code for INSERT/UPDATE/DELETE (these report rows affected), else 0.</summary>
        static ushort Command(string sql)
        {
            var m = Regex.Match(sql ?? "", @"^\s*(INSERT|REPLACE|UPDATE|DELETE)\b", RegexOptions.IgnoreCase);
            if (!m.Success) return 0;
            switch (m.Groups[1].Value.ToUpperInvariant())
            {
                case "UPDATE": return TdsWriter.CmdUpdate;
                case "DELETE": return TdsWriter.CmdDelete;
                default: return TdsWriter.CmdInsert;
            }
        }

        /// <summary>Binds @NAME parameters by name, ignoring case as SQL Server does.</summary>
        void Bind(sqlite3_stmt stmt, IDictionary<string, object> parameters)
        {
            int count = raw.sqlite3_bind_parameter_count(stmt);
            for (int i = 1; i <= count; i++)
            {
                string name = raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string() ?? "?";
                object value = null;
                if (parameters == null || name.Length < 2 || !parameters.TryGetValue(name.Substring(1), out value))
                    throw new DbError("Must declare the scalar variable \"" + name + "\".");
                // Only null, long, double and byte arrays keep their own SQLite type; any other
                // value, decimals and dates included, is bound as invariant-culture text, whereas
                // SQL Server keeps the parameter's declared type.
                int rc = value switch
                {
                    null => raw.sqlite3_bind_null(stmt, i),
                    long l => raw.sqlite3_bind_int64(stmt, i, l),
                    double d => raw.sqlite3_bind_double(stmt, i, d),
                    byte[] b => raw.sqlite3_bind_blob(stmt, i, b),
                    _ => raw.sqlite3_bind_text(stmt, i, Convert.ToString(value, CultureInfo.InvariantCulture)),
                };
                if (rc != raw.SQLITE_OK) throw new DbError(Message());
            }
        }

        static object[] ReadRow(sqlite3_stmt stmt, int columns)
        {
            var row = new object[columns];
            for (int i = 0; i < columns; i++)
            {
                switch (raw.sqlite3_column_type(stmt, i))
                {
                    case raw.SQLITE_INTEGER: row[i] = raw.sqlite3_column_int64(stmt, i); break;
                    case raw.SQLITE_FLOAT: row[i] = raw.sqlite3_column_double(stmt, i); break;
                    case raw.SQLITE_TEXT: row[i] = raw.sqlite3_column_text(stmt, i).utf8_to_string(); break;
                    case raw.SQLITE_BLOB: row[i] = raw.sqlite3_column_blob(stmt, i).ToArray(); break;
                }
            }
            return row;
        }
    }

    enum Kind { Int, BigInt, Bit, Float, Decimal, DateTime, NVarChar, VarBinary }

    /// <summary>A result column with the TDS type chosen for it, and the encoding of its values.</summary>
    sealed class ResultColumn
    {
        public string Name;
        public Kind Kind;
        public byte Precision = 38, Scale;
        public bool Max;

        static readonly DateTime Epoch1900 = new DateTime(1900, 1, 1);
        static readonly Regex DateText = new Regex(@"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}(\.\d{1,7})?$");
        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-dd",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy/M/d H:mm:ss", "yyyy/M/d",
        };

        /// <summary>
        /// Picks the type from the declared column type when every value fits it, otherwise from
        /// the values themselves (integers, numbers, date text, blobs), falling back to nvarchar.
        /// </summary>
        public static ResultColumn Choose(string name, string declared, List<object[]> rows, int index)
        {
            var values = rows.Select(r => r[index]).Where(v => v != null).ToList();
            var c = new ResultColumn { Name = name ?? "" };
            // Types come from SQLite's declared type or from the returned values, not from a table
            // schema as in SQL Server, so one query can report different types for different rows;
            // a column with no declared type and no non-null values comes out as nvarchar.
            if (!c.FromDeclared(declared, values) || !values.All(c.Fits)) c.Infer(values);
            // Max length is chosen only when a value exceeds 4000 characters (8000 bytes for
            // binary), not from the declared length as in SQL Server.
            if (c.Kind == Kind.NVarChar) c.Max = values.Any(v => Text(v).Length > 4000);
            if (c.Kind == Kind.VarBinary) c.Max = values.Any(v => ((byte[])v).Length > 8000);
            return c;
        }

        bool FromDeclared(string declared, List<object> values)
        {
            if (string.IsNullOrWhiteSpace(declared)) return false;
            string t = declared.ToUpperInvariant();
            var size = Regex.Match(t, @"\(\s*(\d+)\s*(?:,\s*(\d+)\s*)?\)");
            string b = Regex.Replace(t, @"\(.*", "").Trim();
            if (b.Contains("BIGINT")) Kind = Kind.BigInt;
            else if (b.Contains("INT"))
                Kind = values.All(v => v is long) && values.Any(v => (long)v != (int)(long)v) ? Kind.BigInt : Kind.Int;
            else if (b == "BIT" || b.StartsWith("BOOL")) Kind = Kind.Bit;
            else if (b.Contains("DEC") || b.Contains("NUMERIC") || b.Contains("MONEY"))
            {
                Kind = Kind.Decimal;
                if (b.Contains("MONEY")) Scale = 4;
                else if (size.Success && size.Groups[2].Success)
                {
                    Precision = (byte)Math.Clamp(int.Parse(size.Groups[1].Value), 1, 38);
                    Scale = (byte)Math.Min(int.Parse(size.Groups[2].Value), Precision);
                }
                else if (!size.Success) Scale = InferScale(values);
            }
            else if (b.Contains("FLOA") || b.Contains("REAL") || b.Contains("DOUB")) Kind = Kind.Float;
            else if (b.Contains("DATE") || b.Contains("TIME")) Kind = Kind.DateTime;
            else if (b.Contains("CHAR") || b.Contains("TEXT") || b.Contains("CLOB") || b == "UNIQUEIDENTIFIER" || b == "XML") Kind = Kind.NVarChar;
            else if (b.Contains("BLOB") || b.Contains("BINARY") || b == "IMAGE") Kind = Kind.VarBinary;
            else return false;
            return true;
        }

        void Infer(List<object> values)
        {
            Precision = 38; Scale = 0;
            if (values.Count == 0) Kind = Kind.NVarChar;
            else if (values.All(v => v is long)) Kind = values.All(v => (long)v == (int)(long)v) ? Kind.Int : Kind.BigInt;
            else if (values.All(v => v is long || v is double))
            {
                Kind = Kind.Decimal;
                Scale = InferScale(values);
                if (!values.All(Fits)) Kind = Kind.Float;
            }
            else if (values.All(v => v is string s && DateText.IsMatch(s) && ParseDate(s, out _))) Kind = Kind.DateTime;
            else if (values.All(v => v is byte[])) Kind = Kind.VarBinary;
            else Kind = Kind.NVarChar;
        }

        static byte InferScale(List<object> values)
        {
            int scale = 0;
            foreach (var v in values)
                if (v is double d && !double.IsNaN(d) && !double.IsInfinity(d) && Math.Abs(d) < 1e28)
                    scale = Math.Max(scale, new SqlDecimal((decimal)d).Scale);
            return (byte)Math.Min(scale, 28);
        }

        bool Fits(object v)
        {
            switch (Kind)
            {
                case Kind.Int: return v is long l && l == (int)l;
                case Kind.BigInt: return v is long;
                case Kind.Bit: return v is long b && (b == 0 || b == 1);
                case Kind.Float: return v is long || v is double;
                case Kind.Decimal: return ToDecimal(v, out _);
                case Kind.DateTime: return v is string s && ParseDate(s, out _);
                case Kind.VarBinary: return v is byte[];
                default: return true;
            }
        }

        /// <summary>The value as a decimal of this column's precision and scale, fitting a .NET decimal.</summary>
        bool ToDecimal(object v, out SqlDecimal result)
        {
            result = SqlDecimal.Null;
            try
            {
                SqlDecimal value;
                if (v is long l) value = new SqlDecimal(l);
                else if (v is double d && !double.IsNaN(d) && !double.IsInfinity(d) && Math.Abs(d) < 1e28) value = new SqlDecimal((decimal)d);
                else return false;
                result = SqlDecimal.ConvertToPrecScale(value, Precision, Scale);
                return result.Data[3] == 0 && result.Scale <= 28;
            }
            catch (Exception e) when (e is OverflowException || e is SqlTypeException)
            {
                return false;
            }
        }

        static bool ParseDate(string s, out DateTime d) =>
            DateTime.TryParseExact(s.Trim(), DateFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)
            && d.Year >= 1753;

        static string Text(object v)
        {
            switch (v)
            {
                case null: return null;
                case string s: return s;
                case byte[] b: return "0x" + Convert.ToHexString(b);
                case double d:
                    string t = d.ToString("G15", CultureInfo.InvariantCulture);
                    return t.IndexOfAny(new[] { '.', 'E', 'N', 'I' }) < 0 ? t + ".0" : t;
                default: return Convert.ToString(v, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>Writes COLMETADATA and one ROW token per row.</summary>
        public static void WriteResults(TdsWriter w, ResultColumn[] columns, List<object[]> rows)
        {
            w.Byte(TdsWriter.TokColMetadata);
            w.UShort(columns.Length);
            foreach (var c in columns)
            {
                w.UInt(0);          // user type
                // Every column is flagged nullable, unlike SQL Server, which reports each column's
                // own nullability.
                w.UShort(0x0001);   // nullable
                c.WriteTypeInfo(w);
                w.BVarChar(c.Name);
            }
            foreach (var row in rows)
            {
                w.Byte(TdsWriter.TokRow);
                for (int i = 0; i < columns.Length; i++) columns[i].WriteValue(w, row[i]);
            }
        }

        void WriteTypeInfo(TdsWriter w)
        {
            switch (Kind)
            {
                case Kind.Int: w.Byte(0x26); w.Byte(4); break;                     // INTN
                case Kind.BigInt: w.Byte(0x26); w.Byte(8); break;
                case Kind.Bit: w.Byte(0x68); w.Byte(1); break;                     // BITN
                case Kind.Float: w.Byte(0x6D); w.Byte(8); break;                   // FLTN
                case Kind.Decimal: w.Byte(0x6A); w.Byte(17); w.Byte(Precision); w.Byte(Scale); break;
                // All date and time columns go out as the old datetime type, whereas SQL Server
                // sends date, time and datetime2 with their own types.
                case Kind.DateTime: w.Byte(0x6F); w.Byte(8); break;                // DATETIMN
                // Char, varchar and text columns all go out as nvarchar with one fixed collation,
                // whereas SQL Server sends varchar as a single-byte type with the column's own
                // collation.
                case Kind.NVarChar: w.Byte(0xE7); w.UShort(Max ? 0xFFFF : 8000); w.Bytes(TdsWriter.Collation); break;
                case Kind.VarBinary: w.Byte(0xA5); w.UShort(Max ? 0xFFFF : 8000); break;
            }
        }

        void WriteValue(TdsWriter w, object v)
        {
            if (v == null)
            {
                if (Kind == Kind.NVarChar || Kind == Kind.VarBinary)
                {
                    if (Max) w.Long(-1); else w.UShort(0xFFFF);
                }
                else w.Byte(0);
                return;
            }
            switch (Kind)
            {
                case Kind.Int: w.Byte(4); w.Int((int)(long)v); break;
                case Kind.BigInt: w.Byte(8); w.Long((long)v); break;
                case Kind.Bit: w.Byte(1); w.Byte((byte)(long)v); break;
                case Kind.Float: w.Byte(8); w.Double(Convert.ToDouble(v, CultureInfo.InvariantCulture)); break;
                case Kind.Decimal:
                    ToDecimal(v, out var d);
                    w.Byte(17); w.Byte((byte)(d.IsPositive ? 1 : 0));
                    foreach (int part in d.Data) w.Int(part);
                    break;
                case Kind.DateTime:
                    ParseDate((string)v, out var dt);
                    int days = (int)(dt.Date - Epoch1900).TotalDays;
                    long ticks = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                    if (ticks >= 300L * 86400) { days++; ticks = 0; }
                    w.Byte(8); w.Int(days); w.UInt((uint)ticks);
                    break;
                case Kind.NVarChar: Variable(w, Encoding.Unicode.GetBytes(Text(v))); break;
                case Kind.VarBinary: Variable(w, (byte[])v); break;
            }
        }

        void Variable(TdsWriter w, byte[] bytes)
        {
            if (!Max) { w.UShort(bytes.Length); w.Bytes(bytes); return; }
            w.Long(bytes.Length);                       // PLP: total length, one chunk, terminator
            if (bytes.Length > 0) { w.UInt((uint)bytes.Length); w.Bytes(bytes); }
            w.UInt(0);
        }
    }
}
