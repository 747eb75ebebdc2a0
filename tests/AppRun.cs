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

        /// <summary>Where the device is (DEVICE_POSITION); at the central station by default.</summary>
        public string Position = "52.5251,13.3694";

        /// <summary>CONNECTIVITY of the device: "none" is offline.</summary>
        public string Connectivity = "";

        public string RunAgainst(int serverPort, string dataDir, params string[] commands)
        {
            var info = new ProcessStartInfo("dotnet", Path.Combine(Bin, "cyteTia.Host.dll")) { RedirectStandardInput = true, RedirectStandardOutput = true, UseShellExecute = false };
            info.Environment["CYTETIA_DATA"] = dataDir;
            info.Environment["CYTETIA_SERVER"] = "http://localhost:" + serverPort + "/";
            info.Environment["DEVICE_POSITION"] = Position;
            info.Environment["CONNECTIVITY"] = Connectivity;
            info.Environment["LANG"] = "en_US.UTF-8";
            using var host = Process.Start(info);
            host.StandardInput.WriteLine(string.Join("\n", commands) + "\nquit");
            host.StandardInput.Close();
            var output = host.StandardOutput.ReadToEnd();
            host.WaitForExit();
            return output;
        }

        string downloaded;

        /// <summary>A new data folder holding the downloaded project (downloaded once per test class).</summary>
        public string Downloaded()
        {
            lock (this)
            {
                if (downloaded == null) { downloaded = NewDataDir(); Run(downloaded, "tap downloadButton", "wait"); }
            }
            var dir = NewDataDir();
            foreach (var file in Directory.GetFiles(downloaded, "*", SearchOption.AllDirectories))
            {
                var target = Path.Combine(dir, Path.GetRelativePath(downloaded, file));
                Directory.CreateDirectory(Path.GetDirectoryName(target));
                File.Copy(file, target);
            }
            return dir;
        }

        /// <summary>The part of the output after the given command.</summary>
        public static string After(string output, string command) => output.Substring(output.LastIndexOf("> " + command));

        public void Dispose() { try { server.Kill(); } catch (Exception) { } }
    }
}
