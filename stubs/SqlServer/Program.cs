// Stand-in for SQL Server (the Watcher's database host): runs TdsServer over a SQLite database.
// Usage: mono SqlServer.exe [--db FILE] [--schema FILE.sql] [--seed FILE.sql] [-v NAME=VALUE ...]
//                           [--address 127.0.0.1] [--port 1433]
// Without --db the database lives in memory. The schema runs only on a new (empty) database, the
// seed too; in both, $(NAME) is replaced by the value given with -v NAME=VALUE, as sqlcmd does.
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;

namespace SqlServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            string db = ":memory:", schema = null, seed = null;
            IPAddress address = IPAddress.Loopback;
            int port = 1433;
            var variables = new Dictionary<string, string>();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--db": db = args[i + 1]; break;
                    case "--schema": schema = args[i + 1]; break;
                    case "--seed": seed = args[i + 1]; break;
                    case "--address": address = IPAddress.Parse(args[i + 1]); break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "-v":
                        string[] pair = args[i + 1].Split(new[] { '=' }, 2);
                        variables[pair[0]] = pair.Length > 1 ? pair[1] : "";
                        break;
                    default:
                        Console.Error.WriteLine("unknown option " + args[i]);
                        return 2;
                }
            }

            var server = new TdsServer(db);
            if (server.IsEmpty())
            {
                if (schema != null)
                    server.RunScript(schema, variables);
                if (seed != null)
                    server.RunScript(seed, variables);
            }
            server.Start(address, port);
            Console.WriteLine("SQL Server stand-in listening on {0}:{1}, database {2}", address, server.Port, db);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
