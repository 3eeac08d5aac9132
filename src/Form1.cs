/*
 * Holds the shared communication state and the request path behind the send buttons. SerialSend,
 * TcpSend and UdpSend open their long-lived client if it is closed and check the hex text. They
 * build the outgoing bytes and hand off to BytesSend, which picks the client by protocol prefix,
 * collects the reply and asks ModBusCon to explain it. Each of the three disconnects after the
 * exchange and after a rejected frame, so the next call reopens with whatever settings the form
 * then holds. RESULT carries ShowMsg for failures before sending, and Err, Msg, Send, Result and
 * ResultValue for the exchange.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.IO.Ports;
using System.Drawing.Drawing2D;
using System.Net.Http;
using System.Management;
using ApeFree.CodePlus.Algorithm;

using STTech.BytesIO.Core;
using STTech.BytesIO.Serial;
using STTech.BytesIO.Tcp;
using STTech.BytesIO.Udp;
using calraDor.Common;

namespace calraDor
{
    public partial class Form1
    {
        /// <summary>
        /// The three clients live as long as the form and are shared by every send. BytesSend
        /// subscribes to DataReceived only for the length of one exchange.
        /// </summary>
        private TcpClient tcpClient = new TcpClient();
        private UdpClient udpClient = new UdpClient();
        private SerialClient serialClient = new SerialClient();

        // 各下拉框的内容与这些数组一一对应，发送时按 SelectedIndex 取值
        private int[] serialBaud = new int[] { 4800, 9600, 19200, 38400, 57600, 115200 };
        private int[] serialDataBit = new int[] { 7, 8 };
        private Parity[] serialParity = new Parity[] { Parity.None, Parity.Odd, Parity.Even, Parity.Mark, Parity.Space };
        /// <summary>
        /// Display text for the parity combo, in the same order as serialParity, which supplies the
        /// actual value.
        /// </summary>
        private string[] serialParityCbb = new string[] { "无校验", "奇校验", "偶校验", "标记", "空格" };
        private StopBits[] serialStopBit = new StopBits[] { StopBits.One, StopBits.OnePointFive, StopBits.Two };

        /// <summary>
        /// Poll entries in the order added. uiBtn_serialAdd_Click and uiBtn_tcpAdd_Click cap it at
        /// 18 and add a grid row at the same position.
        /// </summary>
        private List<POLL> allPoll = new List<POLL>();
        private int allPollIndex = 0;
        private bool allPollRunning = false;
        private bool allPollAfoot = false;
        /// <summary>
        /// Created by InitTimer with a 500 ms interval; TimerAllPoll runs on each tick.
        /// </summary>
        private System.Timers.Timer timerPoll;

        /// <summary>
        /// Set once in Form1_Load from the control layout and read by SerialWidthZoom.
        /// </summary>
        private int widthFolded, widthUnfolded, leftFolded;
        /// <summary>
        /// Negated cursor offset inside uiLbl_ver at mouse-down; MouseMove adds it to the cursor
        /// position to place the window.
        /// </summary>
        private System.Drawing.Point CPoint;

        /// <summary>
        /// Compared by exact string equality with the text fetched from http_ver.
        /// </summary>
        private string app_ver = "2.0.20221020b";
        /// <summary>
        /// Read from appSettings; ConfigurationManager gives null when the key is missing.
        /// </summary>
        private string http_ver = System.Configuration.ConfigurationManager.AppSettings["http_ver"];
        private string http_url = System.Configuration.ConfigurationManager.AppSettings["http_url"];

        /// <summary>
        /// These dialogs are created once and reused for every open, so frm_msg keeps its fields
        /// between uses. The helper dialogs below are instead created and disposed on each call.
        /// </summary>
        private FormMsg frm_msg = new FormMsg();
        private DialogSuccess frm_about = new DialogSuccess { title = "关于", message = "ModBus 主站调试助手，支持串口、TCP、UDP" };
        private DialogSuccess frm_zan = new DialogSuccess { title = "支持作者", message = "感谢您的支持!" };

        public Form1()
        {
            InitializeComponent();
        }

        private void ShowError(string message, string title = "错误")
        {
            // Modal to this form; using disposes the dialog once it closes.
            using (var dialog = new DialogError { title = title, message = message }) dialog.ShowDialog(this);
        }

        private void ShowMessage(string message, string title)
        {
            using (var dialog = new DialogSuccess { title = title, message = message }) dialog.ShowDialog(this);
        }

        private bool ShowQuery(string message, string title, string ok, string cancel)
        {
            // True only when the dialog closes with DialogResult.OK; closing it any other way
            // counts as cancel.
            using (var dialog = new DialogQuery { title = title, message = message, ok = ok, cancel = cancel })
                return dialog.ShowDialog(this) == DialogResult.OK;
        }

        /// <summary>
        /// 轮询定时器，在界面线程上触发 TimerAllPoll
        /// </summary>
        private void InitTimer()
        {
            // SynchronizingObject = this marshals Elapsed onto the UI thread, so TimerAllPoll can
            // touch controls directly. A timer built this way starts disabled.
            timerPoll = new System.Timers.Timer(500) { SynchronizingObject = this };
            timerPoll.Elapsed += TimerAllPoll;
        }

        /// <summary>
        /// 本机串口名称；取不到设备信息时用 SerialPort 的端口列表
        /// </summary>
        private string[] GetPort()
        {
            var com = ModBusCon.GetHardwareCom();
            // The keys of GetHardwareCom's dictionary become the port names. Only a null result
            // falls back to SerialPort.GetPortNames; an empty dictionary yields an empty list.
            return com == null ? SerialPort.GetPortNames() : new List<string>(com.Keys).ToArray();
        }

        /// <summary>
        /// left 为 1 时收起轮询面板，否则展开到窗体左侧
        /// </summary>
        private void SerialWidthZoom(int left)
        {
            // Any value other than 1 unfolds: the panel moves to x = 1 and the form takes
            // widthUnfolded.
            if (left == 1)
            {
                uiPanel_right.Left = leftFolded;
                this.Width = widthFolded;
            }
            else
            {
                uiPanel_right.Left = 1;
                this.Width = widthUnfolded;
            }
        }

        private void SerialEnable(bool enable)
        {
            // Disables both serial groups so the settings and the message can't change while a
            // request is in flight.
            uiGbx_serialSet.Enabled = enable;
            uiGbx_serialCreate.Enabled = enable;
        }

        private void TcpEnable(bool enable)
        {
            uiGbx_tcpSet.Enabled = enable;
            uiGbx_tcpCreate.Enabled = enable;
        }

        private void UdpEnable(bool enable)
        {
            uiGbx_udpSet.Enabled = enable;
            uiGbx_udpCreate.Enabled = enable;
        }

        private Task<string> TcpConnectCheck()
        {
            // Returns an already-completed task. An empty string means connected; otherwise the
            // text names the host and port.
            return Task.FromResult(tcpClient.IsConnected ? "" : $"连接 {tcpClient.Host}:{tcpClient.Port} 失败!");
        }

        private Task<string> UdpConnectCheck()
        {
            return Task.FromResult(udpClient.IsConnected ? "" : $"连接 {udpClient.Host}:{udpClient.Port} 失败!");
        }

        /// <summary>
        /// 串口发送并接收指定报文
        /// </summary>
        private async Task<RESULT> SerialSend(string com, int baud, int dataBit, Parity parity, StopBits stopBit, string protocol, string message)
        {
            // Same steps as TcpSend on serialClient, for "ModBusRtu" and "ModBusAscii".
            var re = new RESULT();
            // Port settings apply only when the port is opened. The method disconnects after the
            // exchange and after a rejected frame, so each call reopens with the current combo
            // values.
            if (!serialClient.IsConnected)
            {
                serialClient.PortName = com;
                serialClient.BaudRate = baud;
                serialClient.DataBits = dataBit;
                serialClient.Parity = parity;
                serialClient.StopBits = stopBit;
                await serialClient.ConnectAsync(2000);
            }
            // A failed open is detected only through IsConnected after ConnectAsync(2000) returns.
            if (!serialClient.IsConnected) { re.ShowMsg = $"打开串口 {com} 失败!"; return re; }
            var ascii = protocol == "ModBusAscii";
            byte[] msg = null;
            string msgerr;
            try
            {
                // For ASCII the colon is checked before parsing; an empty message throws on
                // message[0], and the catch turns it into a format error.
                if (ascii && message[0] != ':') msgerr = "报文格式错误！必须以 : 开头";
                else
                {
                    msg = (ascii ? message.Remove(0, 1) : message).HexStringToBytes();
                    msgerr = ModBusCon.CheckSendMessageRtuAscii(msg);
                }
            }
            catch (Exception)
            {
                msgerr = ascii ? "报文格式错误！必须以 : 开头连接一段16进制字符串" : "报文格式错误！";
            }
            if (msgerr != "")
            {
                // Closes the port opened above so a rejected frame doesn't leave it held.
                serialClient.Disconnect();
                re.ShowMsg = msgerr;
                return re;
            }
            // An ASCII frame becomes ':' plus the {0:X2} hex of CreateCrcAscii(msg) with no
            // separators, plus CR LF, sent as ASCII bytes. An RTU frame is the byte array from
            // CreateCrcRtu(msg).
            var send = ascii ? (":" + ModBusCon.CreateCrcAscii(msg).ToHexString("{0:X2}") + "\r\n").GetBytes("ASCII") : ModBusCon.CreateCrcRtu(msg);
            // Station, function and quantity are read from the unframed message: bytes 0 and 1,
            // and bytes 4–5 read big-endian by swapping them for BitConverter on a little-endian
            // host. Example: 01 03 00 00 00 0A gives station 1, function 3, and quantity {0x0A,
            // 0x00} = 10.
            re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
            serialClient.Disconnect();
            return re;
        }

        /// <summary>
        /// 用协议对应的客户端发送报文，收集返回的数据并解析
        /// </summary>
        private async Task<RESULT> BytesSend(string protocol, byte id, byte function, ushort quantity, byte[] send)
        {
            var re = new RESULT();
            // Any protocol not starting with ModBusTcp or ModBusUdp uses serialClient. ascii is
            // true for ModBusAscii and the /Ascii variants.
            BytesClient client = protocol.StartsWith("ModBusTcp") ? tcpClient : protocol.StartsWith("ModBusUdp") ? (BytesClient)udpClient : serialClient;
            var ascii = protocol.EndsWith("Ascii");
            var received = new ConcurrentQueue<byte[]>();
            // Received chunks go into a concurrent queue so the receive event can add data while
            // the loop below takes it out.
            EventHandler<byte[]> onData = (s, data) => received.Enqueue(data);
            var reply = new List<byte>();
            // Subscribed before Send so an early reply isn't missed, and removed in finally so
            // repeated calls don't stack handlers on the shared client.
            client.DataReceived += onData;
            try
            {
                client.Send(send);
                // Waits at most 2 s; once data has come, 50 ms without more ends the reply.
                for (var start = DateTime.Now; DateTime.Now - start < TimeSpan.FromSeconds(2);)
                {
                    await Task.Delay(50);
                    // Example: a reply arriving at 30 ms is drained at the 50 ms tick. At 100 ms
                    // the queue is empty while reply holds data, so the loop ends. If nothing
                    // arrives, the loop runs the full 2 s.
                    if (received.IsEmpty && reply.Count > 0) break;
                    while (received.TryDequeue(out var data)) reply.AddRange(data);
                }
            }
            catch (Exception ex)
            {
                // If Send throws, its message is kept here; with no reply it wins over the timeout
                // text below.
                re.Msg = ex.Message;
            }
            finally
            {
                client.DataReceived -= onData;
            }
            // ASCII frames are shown as text; binary frames as two-digit hex bytes, each followed
            // by a space.
            re.Send = ascii ? send.EncodeToString("ASCII") : send.ToHexString("{0:X2} ");
            if (reply.Count == 0)
            {
                // Receiving no bytes is an error, whether the wait timed out or Send threw.
                re.Err = true;
                re.Msg = re.Msg ?? "接收数据超时!";
                return re;
            }
            var result = reply.ToArray();
            re.Result = ascii ? result.EncodeToString("ASCII") : result.ToHexString("{0:X2} ");
            string[] explain;
            try
            {
                // Only the exact names ModBusTcp and ModBusUdp, whose frames carry the MBAP
                // header, use the TCP explainer. ModBusRtu and the /Rtu variants use the RTU one.
                if (ascii) explain = ModBusCon.ExplainModBusAsciiResult(id, function, quantity, result);
                else if (protocol == "ModBusTcp" || protocol == "ModBusUdp") explain = ModBusCon.ExplainModBusTcpResult(id, function, quantity, result);
                else explain = ModBusCon.ExplainModBusRtuResult(id, function, quantity, result);
            }
            catch (Exception)
            {
                // A reply the explainer can't parse gets an empty value string, which sets Err
                // below.
                explain = new string[] { "返回的数据错误!", "" };
            }
            // A rejected reply comes back with an empty value list; a write reply with " ".
            re.Msg = explain[0];
            re.ResultValue = explain[1];
            re.Err = explain[1] == "";
            return re;
        }

        /// <summary>
        /// 读取网址的内容，失败时返回 "error"
        /// </summary>
        private string GetUrlHtml(string url)
        {
            try
            {
                // Task.Run keeps the awaited request off the UI thread, so blocking on .Result
                // can't deadlock on the WinForms synchronization context. The UI still waits up to
                // the 5 s timeout. Any exception, including the AggregateException that .Result
                // throws, returns "error".
                using (var http = new HttpClient { Timeout = TimeSpan.FromSeconds(5) })
                    return Task.Run(() => http.GetStringAsync(url)).Result;
            }
            catch (Exception)
            {
                return "error";
            }
        }

        /// <summary>
        /// TCP客户端发送并接收指定报文
        /// </summary>
        private async Task<RESULT> TcpSend(string ip, int port, string protocol, string message)
        {
            var re = new RESULT();
            // Connects only if closed, then checks through TcpConnectCheck. Every check failure
            // below disconnects before returning, so the next call reconnects to the then-current
            // IP and port.
            if (!tcpClient.IsConnected)
            {
                tcpClient.Host = ip;
                tcpClient.Port = port;
                await tcpClient.ConnectAsync(2000);
            }
            var str_check = await TcpConnectCheck();
            if (str_check != "") { re.ShowMsg = str_check; return re; }
            switch (protocol)
            {
                case "ModBusTcp/Rtu":
                    {
                        byte[] msg;
                        try
                        {
                            // Same RTU check and CRC framing as the serial path; only the
                            // transport differs.
                            msg = message.HexStringToBytes();
                            var msgerr = ModBusCon.CheckSendMessageRtuAscii(msg);
                            if (msgerr != "")
                            {
                                if (tcpClient.IsConnected) tcpClient.Disconnect();
                                re.ShowMsg = msgerr;
                                return re;
                            }
                        }
                        catch (Exception)
                        {
                            if (tcpClient.IsConnected) tcpClient.Disconnect();
                            re.ShowMsg = "报文格式错误！";
                            return re;
                        }
                        var send = ModBusCon.CreateCrcRtu(msg);
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                case "ModBusTcp/Ascii":
                    {
                        byte[] msg;
                        try
                        {
                            if (message[0] != ':')
                            {
                                if (tcpClient.IsConnected) tcpClient.Disconnect();
                                re.ShowMsg = "报文格式错误！必须以 : 开头";
                                return re;
                            }
                            msg = message.Remove(0, 1).HexStringToBytes();
                            var msgerr = ModBusCon.CheckSendMessageRtuAscii(msg);
                            if (msgerr != "")
                            {
                                if (tcpClient.IsConnected) tcpClient.Disconnect();
                                re.ShowMsg = msgerr;
                                return re;
                            }
                        }
                        catch (Exception)
                        {
                            if (tcpClient.IsConnected) tcpClient.Disconnect();
                            re.ShowMsg = "报文格式错误！必须以 : 开头连接一段16进制字符串";
                            return re;
                        }
                        // This Send text exists only to get the bytes to send. The RESULT returned
                        // by BytesSend replaces re and sets its own Send from the same bytes.
                        re.Send = ":" + ModBusCon.CreateCrcAscii(msg).ToHexString("{0:X2}") + "\r\n";
                        var send = re.Send.GetBytes("ASCII");
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        break;
                    }
                case "ModBusTcp":
                    {
                        byte[] msg;
                        try
                        {
                            msg = message.HexStringToBytes();
                            var err = ModBusCon.CheckSendMessageTcpUdp(msg);
                            if (err != "")
                            {
                                if (tcpClient.IsConnected) tcpClient.Disconnect();
                                re.ShowMsg = err;
                                return re;
                            }
                        }
                        catch (Exception)
                        {
                            if (tcpClient.IsConnected) tcpClient.Disconnect();
                            re.ShowMsg = "报文格式错误！必须以 : 开头连接一段16进制字符串";
                            return re;
                        }
                        // Plain Modbus TCP frames go out exactly as entered, with no check bytes
                        // added.
                        var send = msg;
                        // Under a Modbus TCP MBAP header, the station, function and quantity
                        // follow the 6-byte header: positions 6, 7 and 10–11.
                        re = await BytesSend(protocol, msg[6], msg[7], BitConverter.ToUInt16(new byte[] { msg[11], msg[10] }, 0), send);
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                // An unmatched protocol sends nothing; re stays a fresh RESULT, and the client is
                // still disconnected below.
                default:
                    break;
            }
            // Disconnects after every exchange, so each send starts a new connection.
            tcpClient.Disconnect();
            return re;
        }

        /// <summary>
        /// UDP客户端发送并接收指定报文
        /// </summary>
        private async Task<RESULT> UdpSend(string ip, int port, string protocol, string message)
        {
            var re = new RESULT();
            // UDP follows TcpSend step for step: connect if closed, check the connection, validate
            // and frame by protocol, send, then disconnect.
            if (!udpClient.IsConnected)
            {
                udpClient.Host = ip;
                udpClient.Port = port;
                await udpClient.ConnectAsync(2000);
            }
            var str_check = await UdpConnectCheck();
            if (str_check != "") { re.ShowMsg = str_check; return re; }
            switch (protocol)
            {
                case "ModBusUdp/Rtu":
                    {
                        byte[] msg;
                        try
                        {
                            msg = message.HexStringToBytes();
                            var msgerr = ModBusCon.CheckSendMessageRtuAscii(msg);
                            if (msgerr != "")
                            {
                                if (udpClient.IsConnected) udpClient.Disconnect();
                                re.ShowMsg = msgerr;
                                return re;
                            }
                        }
                        catch (Exception)
                        {
                            if (udpClient.IsConnected) udpClient.Disconnect();
                            re.ShowMsg = "报文格式错误！";
                            return re;
                        }
                        var send = ModBusCon.CreateCrcRtu(msg);
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                case "ModBusUdp/Ascii":
                    {
                        byte[] msg;
                        try
                        {
                            if (message[0] != ':')
                            {
                                if (udpClient.IsConnected) udpClient.Disconnect();
                                re.ShowMsg = "报文格式错误！必须以 : 开头";
                                return re;
                            }
                            msg = message.Remove(0, 1).HexStringToBytes();
                            var msgerr = ModBusCon.CheckSendMessageRtuAscii(msg);
                            if (msgerr != "")
                            {
                                if (udpClient.IsConnected) udpClient.Disconnect();
                                re.ShowMsg = msgerr;
                                return re;
                            }
                        }
                        catch (Exception)
                        {
                            if (udpClient.IsConnected) udpClient.Disconnect();
                            re.ShowMsg = "报文格式错误！必须以 : 开头连接一段16进制字符串";
                            return re;
                        }
                        // As in TcpSend, this Send text only feeds GetBytes; the RESULT from
                        // BytesSend replaces re.
                        re.Send = ":" + ModBusCon.CreateCrcAscii(msg).ToHexString("{0:X2}") + "\r\n";
                        var send = re.Send.GetBytes("ASCII");
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        break;
                    }
                case "ModBusUdp":
                    {
                        byte[] msg;
                        try
                        {
                            msg = message.HexStringToBytes();
                            var err = ModBusCon.CheckSendMessageTcpUdp(msg);
                            if (err != "")
                            {
                                if (udpClient.IsConnected) udpClient.Disconnect();
                                re.ShowMsg = err;
                                return re;
                            }
                        }
                        catch (Exception)
                        {
                            if (udpClient.IsConnected) udpClient.Disconnect();
                            re.ShowMsg = "报文格式错误！必须以 : 开头连接一段16进制字符串";
                            return re;
                        }
                        var send = msg;
                        // Plain Modbus UDP frames are sent as entered, and station, function and
                        // quantity are read from offsets 6, 7 and 10–11, as for Modbus TCP.
                        re = await BytesSend(protocol, msg[6], msg[7], BitConverter.ToUInt16(new byte[] { msg[11], msg[10] }, 0), send);
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                default:
                    break;
            }
            // Runs for every protocol, including the default case.
            udpClient.Disconnect();
            return re;
        }
    }
}
