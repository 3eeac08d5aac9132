using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace calraDor.Tests
{
    /// <summary>
    /// The device stand-ins (stubs/modbus_device.py, socat for the serial lines) and the update
    /// server that the tests talk to, started once for the run and stopped when it ends.
    /// </summary>
    static class Peers
    {
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "calraDor-tests-" + Process.GetCurrentProcess().Id);
        static readonly string[] framings = { "socket", "rtu", "ascii" };

        static Peers()
        {
            Directory.CreateDirectory(Dir);
            foreach (var line in new[] { "rtu", "ascii", "silent" })
                Start("socat", $"pty,raw,echo=0,link={Dir}/{line}A pty,raw,echo=0,link={Dir}/{line}B");
            while (!File.Exists($"{Dir}/asciiB") || !File.Exists($"{Dir}/rtuB")) Thread.Sleep(50);
            Start("/usr/bin/python3", $"{Root}/stubs/modbus_device.py serial rtu {Dir}/rtuB");
            Start("/usr/bin/python3", $"{Root}/stubs/modbus_device.py serial ascii {Dir}/asciiB");
            for (int i = 0; i < 3; i++)
            {
                Start("/usr/bin/python3", $"{Root}/stubs/modbus_device.py tcp {framings[i]} {15020 + i}");
                Start("/usr/bin/python3", $"{Root}/stubs/modbus_device.py udp {framings[i]} {15030 + i}");
            }
            // The update server over a copy of stubs/update, with a newer version file beside it.
            Directory.CreateDirectory($"{Dir}/update");
            File.Copy($"{Root}/stubs/update/ver.txt", $"{Dir}/update/ver.txt");
            File.WriteAllText($"{Dir}/update/new.txt", "2.1.0\n");
            Start("/usr/bin/python3", $"-m http.server 15040 --bind 127.0.0.1 --directory {Dir}/update");
            // Started last, the TCP devices and the update server answering means the rest are up too.
            foreach (var port in new[] { 15020, 15021, 15022, 15040 })
                for (var end = DateTime.Now.AddSeconds(20); DateTime.Now < end; Thread.Sleep(100))
                {
                    try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); break; }
                    catch (Exception) { }
                }
            Thread.Sleep(1000);
        }

        /// <summary>Starts a peer that ends with the test run: its shell stops it once this process is gone.</summary>
        static void Start(string file, string args)
        {
            var host = Process.GetCurrentProcess().Id;
            Process.Start(new ProcessStartInfo("/bin/sh", $"-c \"{file} {args} >/dev/null 2>&1 & while kill -0 {host} 2>/dev/null; do sleep 1; done; kill $!\"") { UseShellExecute = false });
        }

        public static readonly string UpdateUrl = "http://127.0.0.1:15040/";

        /// <summary>Where the device of that tab and framing listens: a port, or the port path to type.</summary>
        public static string Device(string tab, string framing)
        {
            if (tab == "serial") return $"{Dir}/{framing}A";
            return ((tab == "tcp" ? 15020 : 15030) + Array.IndexOf(framings, framing)).ToString();
        }

        static string FindRoot(string dir)
        {
            return File.Exists(Path.Combine(dir, "stubs", "modbus_device.py")) ? dir : FindRoot(Path.GetDirectoryName(dir.TrimEnd('/')));
        }
    }
}
