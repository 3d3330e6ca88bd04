// Stand-in for SQL Server, for the ZalveRia module's tests and start: it speaks a small part
// of TDS 7.4 (what System.Data.SqlClient needs) and hands the statements to SQLite.
// Usage: SqlServer <port> <database file> [<sql file>...]
// A new database file is created in WAL mode and the SQL files are run into it in order
// (for example the schema, then the sample data). Then it serves 127.0.0.1:<port> until killed.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 2 || !int.TryParse(args[0], out int port))
            {
                Console.Error.WriteLine("usage: SqlServer <port> <database file> [<sql file>...]");
                return 2;
            }
            string database = Path.GetFullPath(args[1]);
            if (!File.Exists(database) && !Create(database, args[2..])) return 1;
            using (var sqlite = new SqliteRunner(database)) sqlite.Exec("PRAGMA journal_mode=WAL");

            var listener = new TcpListener(IPAddress.Loopback, port);
            try
            {
                listener.Start();
            }
            catch (SocketException e)
            {
                Console.Error.WriteLine("cannot listen on 127.0.0.1:" + port + ": " + e.Message);
                return 1;
            }
            Console.WriteLine("listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                client.NoDelay = true;
                new Thread(new Connection(client, database).Run) { IsBackground = true }.Start();
            }
        }

        /// <summary>Creates the database and runs the SQL files; removes it again when one fails.</summary>
        static bool Create(string database, string[] sqlFiles)
        {
            string current = null;
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(database));
                using var sqlite = new SqliteRunner(database);
                foreach (string file in sqlFiles)
                {
                    current = file;
                    sqlite.Exec("BEGIN");
                    sqlite.Exec(SqlTranslator.Translate(File.ReadAllText(file)));
                    sqlite.Exec("COMMIT");
                    Console.WriteLine("ran " + file);
                }
                return true;
            }
            catch (Exception e) when (e is DbError || e is IOException || e is UnauthorizedAccessException)
            {
                Console.Error.WriteLine((current ?? database) + ": " + e.Message);
                Microsoft.Data.Sqlite.SqliteConnection.ClearAllPools();
                foreach (string suffix in new[] { "", "-wal", "-shm" }) File.Delete(database + suffix);
                return false;
            }
        }
    }
}
