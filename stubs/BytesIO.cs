// Stand-in for the STTech.BytesIO client library (not served by any registry here): TCP, UDP and
// serial clients doing real I/O. A failed connect leaves IsConnected false; every chunk that
// arrives is handed to DataReceived.
using System;
using System.Diagnostics;
using System.IO.Ports;
using System.Linq;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Mono.Unix.Native;

namespace STTech.BytesIO.Core
{
    public abstract class BytesClient
    {
        public bool IsConnected { get; protected set; }

        public event EventHandler<byte[]> DataReceived;

        protected void OnDataReceived(byte[] data)
        {
            DataReceived?.Invoke(this, data);
        }

        public abstract Task ConnectAsync(int timeoutMs);

        public abstract void Disconnect();

        public abstract void Send(byte[] data);
    }
}

namespace STTech.BytesIO.Tcp
{
    public class TcpClient : Core.BytesClient
    {
        private System.Net.Sockets.TcpClient client;

        public string Host { get; set; }
        public int Port { get; set; }

        public override async Task ConnectAsync(int timeoutMs)
        {
            var c = new System.Net.Sockets.TcpClient();
            // Task.Run turns a port out of range, thrown at once, into a failed connect too.
            var connect = Task.Run(() => c.ConnectAsync(Host, Port));
            if (await Task.WhenAny(connect, Task.Delay(timeoutMs)) != connect || connect.IsFaulted)
            {
                c.Close();
                return;
            }
            client = c;
            IsConnected = true;
            var stream = c.GetStream();
            var _ = Task.Run(async () =>
            {
                var buffer = new byte[1024];
                try
                {
                    int n;
                    while ((n = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0) OnDataReceived(buffer.Take(n).ToArray());
                }
                catch (Exception) { }
            });
        }

        public override void Disconnect()
        {
            IsConnected = false;
            client?.Close();
            client = null;
        }

        public override void Send(byte[] data)
        {
            client.GetStream().Write(data, 0, data.Length);
        }
    }
}

namespace STTech.BytesIO.Udp
{
    public class UdpClient : Core.BytesClient
    {
        private System.Net.Sockets.UdpClient client;

        public string Host { get; set; }
        public int Port { get; set; }

        public override Task ConnectAsync(int timeoutMs)
        {
            var c = new System.Net.Sockets.UdpClient();
            try
            {
                c.Connect(Host, Port);
            }
            catch (Exception)
            {
                c.Close();
                return Task.CompletedTask;
            }
            client = c;
            IsConnected = true;
            Task.Run(async () =>
            {
                try
                {
                    while (true) OnDataReceived((await c.ReceiveAsync()).Buffer);
                }
                catch (Exception) { }
            });
            return Task.CompletedTask;
        }

        public override void Disconnect()
        {
            IsConnected = false;
            client?.Close();
            client = null;
        }

        public override void Send(byte[] data)
        {
            client.Send(data, data.Length);
        }
    }
}

namespace STTech.BytesIO.Serial
{
    /// <summary>
    /// Opens the port's device path directly (Mono's SerialPort cannot open a pseudo-terminal),
    /// sets the line with stty, and reads with poll until Disconnect.
    /// </summary>
    public class SerialClient : Core.BytesClient
    {
        private int fd = -1;
        private Thread reader;
        private volatile bool reading;

        public string PortName { get; set; }
        public int BaudRate { get; set; }
        public int DataBits { get; set; }
        public Parity Parity { get; set; }
        public StopBits StopBits { get; set; }

        public override Task ConnectAsync(int timeoutMs)
        {
            return Task.Run(() =>
            {
                var parity = Parity == Parity.None ? "-parenb" : "parenb " + (Parity == Parity.Odd || Parity == Parity.Mark ? "parodd" : "-parodd") + (Parity == Parity.Mark || Parity == Parity.Space ? " cmspar" : " -cmspar");
                var stty = Process.Start(new ProcessStartInfo("stty", $"-F {PortName} {BaudRate} cs{DataBits} {parity} {(StopBits == StopBits.One ? "-" : "")}cstopb raw -echo") { UseShellExecute = false });
                if (!stty.WaitForExit(timeoutMs) || stty.ExitCode != 0) return;
                fd = Syscall.open(PortName, OpenFlags.O_RDWR | OpenFlags.O_NOCTTY | OpenFlags.O_NONBLOCK);
                if (fd < 0) return;
                IsConnected = reading = true;
                reader = new Thread(Read) { IsBackground = true };
                reader.Start();
            });
        }

        private unsafe void Read()
        {
            var buffer = new byte[1024];
            var poll = new[] { new Pollfd { fd = fd, events = PollEvents.POLLIN } };
            while (reading)
            {
                if (Syscall.poll(poll, 1, 50) <= 0) continue;
                long n;
                fixed (byte* p = buffer) n = Syscall.read(fd, p, (ulong)buffer.Length);
                if (n > 0) OnDataReceived(buffer.Take((int)n).ToArray());
            }
        }

        public override void Disconnect()
        {
            IsConnected = reading = false;
            reader?.Join();
            reader = null;
            if (fd >= 0) Syscall.close(fd);
            fd = -1;
        }

        public override unsafe void Send(byte[] data)
        {
            fixed (byte* p = data) Syscall.write(fd, p, (ulong)data.Length);
        }
    }
}
