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

        /// <summary>
        /// Links a pty at link to the stand-in's port, as stubs/serial_bridge.sh does; kill the
        /// returned socat when done.
        /// </summary>
        public Process SerialBridge(string link)
        {
            // A link left by an earlier bridge points at a closed pty.
            File.Delete(link);
            Process socat = Process.Start(new ProcessStartInfo("socat",
                "pty,link=" + link + ",raw,echo=0 tcp:127.0.0.1:" + Port) { UseShellExecute = false });
            WaitFor(() => File.Exists(link));
            return socat;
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
