using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SOLRINIX.Tests
{
    /// <summary>
    /// Starts a stand-in script from stubs/ on a free loopback port and stops it on Dispose.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public static readonly string Root = FindRoot();
        public int Port { get; private set; }
        readonly Process process;

        public StandIn(string script, string arguments)
        {
            Port = FreePort();
            process = Process.Start(new ProcessStartInfo("python3",
                "\"" + Path.Combine(Root, "stubs", script) + "\" --port " + Port + " " + arguments)
            { UseShellExecute = false, RedirectStandardOutput = true });
            // The script prints its first line once it listens.
            process.StandardOutput.ReadLine();
        }

        public static int FreePort()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        static string FindRoot()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(dir, "SOLRINIX.sln"))) dir = Path.GetDirectoryName(dir);
            return dir;
        }

        /// <summary> Waits until the condition holds or the time is up. </summary>
        public static bool WaitFor(Func<bool> condition, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                if (watch.ElapsedMilliseconds > milliseconds) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        public void Dispose()
        {
            try { process.Kill(); process.WaitForExit(); } catch (InvalidOperationException) { }
        }
    }
}
