// Stand-in for SQL Server: starts the TDS server of TdsServer.cs on a SQLite file.
using System;
using System.Threading;

namespace SqlServerStandIn
{
    static class Program
    {
        /// <summary>
        /// SqlServer.exe [port] [database file] [schema file]: the schema file runs on a new
        /// database file only.
        /// </summary>
        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 3341;
            string dbFile = args.Length > 1 ? args[1] : "dalneNor.db";
            string schemaFile = args.Length > 2 ? args[2] : "dalneNor.sql";
            TdsServer server = new TdsServer(dbFile, schemaFile);
            server.Start(port);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1," + server.Port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
