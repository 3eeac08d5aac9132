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


namespace calraDor
{
    public partial class Form1
    {
        /// <summary>
        /// TCP客户端发送并接收指定报文
        /// </summary>
        private async Task<RESULT> TcpSend(string ip, int port, string protocol, string message)
        {
            // Every early return hands back this object with only ShowMsg set; the click handlers
            // test ShowMsg first and show it in an error dialog.
            var re = new RESULT();
            // Host and Port are assigned only while disconnected; because the method disconnects
            // at its end, each call normally picks up the current address.
            if (!tcpClient.IsConnected)
            {
                tcpClient.Host = ip;
                tcpClient.Port = port;
                await tcpClient.ConnectAsync(2000);
            }
            // A non-empty string from the connection check ends the call before the frame is
            // parsed.
            var str_check = await TcpConnectCheck();
            if (str_check != "") { re.ShowMsg = str_check; return re; }
            switch (protocol)
            {
                case "ModBusTcp/Rtu":
                    {
                        byte[] msg;
                        try
                        {
                            // Malformed hex throws here and lands in the catch below, which
                            // reports a format error instead of a validator message.
                            msg = message.HexStringToBytes();
                            var msgerr = ModBusCon.CheckSendMessageRtuAscii(msg);
                            if (msgerr != "")
                            {
                                // Every rejection after the connect step closes the connection, so
                                // the next call starts from a disconnected client.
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
                        // The validated frame carries no check bytes; CreateCrcRtu produces the
                        // bytes that actually go out.
                        var send = ModBusCon.CreateCrcRtu(msg);
                        // Bytes 4 and 5 are read big-endian. On a little-endian machine {msg[5],
                        // msg[4]} gives msg[4]*256+msg[5], so 01 03 00 00 00 0A yields 10. Reading
                        // msg[5] needs at least six bytes.
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        // Send is written after the await because BytesSend replaces the whole
                        // RESULT.
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                case "ModBusTcp/Ascii":
                    {
                        byte[] msg;
                        try
                        {
                            // An empty string throws at message[0] and is caught below, so it gets
                            // the longer format message.
                            if (message[0] != ':')
                            {
                                if (tcpClient.IsConnected) tcpClient.Disconnect();
                                re.ShowMsg = "报文格式错误！必须以 : 开头";
                                return re;
                            }
                            // The leading colon is stripped before hex parsing, so the same
                            // validator as RTU sees plain frame bytes.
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
                        // The text is ':', then each byte of CreateCrcAscii's output as two
                        // uppercase hex digits with no separator, then CR LF. Bytes 01 03 start it
                        // as ":0103".
                        re.Send = ":" + ModBusCon.CreateCrcAscii(msg).ToHexString("{0:X2}") + "\r\n";
                        // What goes out is that text encoded as ASCII, not the binary frame.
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
                        // Plain TCP sends the bytes exactly as typed, with no check bytes added.
                        var send = msg;
                        // Under a Modbus TCP MBAP header, positions 0–1 hold the transaction id
                        // and 4–5 the length field. These fill the same argument slots that the
                        // RTU case uses.
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                default:
                    break;
            }
            // Reached after every completed exchange, including an unmatched protocol string,
            // which returns the RESULT as constructed.
            tcpClient.Disconnect();
            return re;
        }

        /// <summary>
        /// UDP客户端发送并接收指定报文
        /// </summary>
        private async Task<RESULT> UdpSend(string ip, int port, string protocol, string message)
        {
            // Mirrors TcpSend step for step on udpClient; the same rules apply for disconnecting,
            // byte positions 0, 1, 4 and 5, and ASCII framing.
            var re = new RESULT();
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
                        re = await BytesSend(protocol, msg[0], msg[1], BitConverter.ToUInt16(new byte[] { msg[5], msg[4] }, 0), send);
                        re.Send = send.ToHexString("{0:X2} ");
                        break;
                    }
                default:
                    break;
            }
            // Disconnecting here lets the IsConnected check at the top reassign Host and Port on
            // the next call.
            udpClient.Disconnect();
            return re;
        }
    }
}
