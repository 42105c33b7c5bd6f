/*
 * Launches the test database server as a child process on a free loopback port, with a new
 * temporary data folder and the program's SQL script. It then waits until the server accepts TCP
 * connections. It writes the resulting connection string and UpdateTables under the settings key.
 * One instance serves every class in the Database collection, and with parallel runs disabled
 * those classes use it one after another. Dispose kills the process.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Hazel.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer) on a free port with a new data folder and the
    /// program's database script, and points the program's stored connection at it.
    /// </summary>
    public class DatabaseFixture : IDisposable
    {
        public const string SettingsKey = @"HKEY_CURRENT_USER\Software\VB and VBA Program Settings\Hazel\Settings";
        public readonly string ConString;
        public readonly string DataFolder;
        readonly Process Server;

        public DatabaseFixture()
        {
            string root = AppDomain.CurrentDomain.BaseDirectory;
            // Walks up from the test binaries until a folder holds stubs/SqlServer; the server and
            // script paths are built from that same root.
            while (!Directory.Exists(Path.Combine(root, "stubs", "SqlServer")))
                root = Path.GetDirectoryName(root);
            // Port 0 lets the OS pick a free port, and the listener stops at once so the server
            // can bind that port.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            DataFolder = Path.Combine(Path.GetTempPath(), "hazel-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(DataFolder);
            string server = Path.Combine(root, "stubs", "SqlServer", "bin", "Debug", "net10.0", "SqlServer.dll");
            Server = Process.Start(new ProcessStartInfo("dotnet", "\"" + server + "\" --port " + port + " --data \"" + DataFolder + "\" --init \"" + Path.Combine(root, "src", "Database", "Hazel.sql") + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true
            });
            // Both output streams are read and discarded, so a full pipe cannot stall the server.
            Server.OutputDataReceived += (s, e) => { };
            Server.ErrorDataReceived += (s, e) => { };
            Server.BeginOutputReadLine();
            Server.BeginErrorReadLine();
            // Polls up to 300 times at 100 ms, about 30 seconds in all, until a TCP connect
            // succeeds.
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (TcpClient client = new TcpClient("127.0.0.1", port))
                        break;
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            ConString = "Data Source=127.0.0.1," + port + ";Initial Catalog=Hazel;User ID=sa;Password=hazel";
            Registry.SetValue(SettingsKey, "LastConnectionUsed", ConString);
            Registry.SetValue(SettingsKey, "UpdateTables", "0");
        }

        public void Dispose()
        {
            // Errors from a server that has already exited are ignored.
            try { Server.Kill(); } catch (Exception) { }
        }
    }

    [CollectionDefinition("Database")]
    public class DatabaseCollection : ICollectionFixture<DatabaseFixture>
    {
    }
}
