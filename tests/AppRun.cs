using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Tests
{
    /// <summary>
    /// Runs the app through the console host, as the README's start command does, against a
    /// stand-in server started for the test class; each test gets its own app data folder.
    /// </summary>
    public sealed class AppRun : IDisposable
    {
        static readonly string Bin = AppContext.BaseDirectory;
        readonly Process server;
        public readonly int Port;

        public AppRun()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            Port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            server = Process.Start(new ProcessStartInfo("dotnet", Path.Combine(Bin, "cyteTia.Server.dll") + " " + Port) { RedirectStandardOutput = true, UseShellExecute = false });
            server.StandardOutput.ReadLine();
        }

        public static string NewDataDir() => Directory.CreateTempSubdirectory("cytetia").FullName;

        /// <summary>The host's whole output for the typed commands.</summary>
        public string Run(string dataDir, params string[] commands) => RunAgainst(Port, dataDir, commands);

        public string RunAgainst(int serverPort, string dataDir, params string[] commands)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(Bin, "cyteTia.Host.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
            info.Environment["CYTETIA_DATA"] = dataDir;
            info.Environment["CYTETIA_SERVER"] = "http://localhost:" + serverPort + "/";
            info.Environment["DEVICE_POSITION"] = "52.5251,13.3694";
            info.Environment["LANG"] = "en_US.UTF-8";
            using var host = Process.Start(info);
            host.StandardInput.WriteLine(string.Join("\n", commands) + "\nquit");
            host.StandardInput.Close();
            var output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output;
        }

        /// <summary>A data folder in which the project has been downloaded and the app started once.</summary>
        public string Downloaded()
        {
            var dir = NewDataDir();
            Run(dir, "tap downloadButton", "wait");
            return dir;
        }

        public void Dispose() { try { server.Kill(); } catch (Exception) { } }
    }
}
