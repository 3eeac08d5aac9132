/*
 * Drives Form1's serial, TCP and UDP tabs end to end through the Ui helpers. Each test fills a
 * tab, clicks its send button, waits until the tab's create and set groups are enabled again, then
 * reads the tab's text boxes. A successful exchange must leave no modal dialog in Ui.Seen.
 * Rejected input or a failed connection must leave exactly one error dialog and an empty sending
 * box, while timeouts and bad replies appear only as a tip window. All bodies run inside Ui.Run on
 * the shared UI thread, so Ui.OnDialog must be cleared before a later send.
 */
using System.Linq;
using System.Windows.Forms;
using calraDor;
using Xunit;

namespace calraDor.Tests
{
    public class SendTests
    {
        /// <summary>Types the frame into the tab, as the user would, presses send and waits for the tab to come back on.</summary>
        static void Send(Form1 f, string tab, string radio, string where, string frame)
        {
            f.Fill(tab, radio, where, frame);
            f.C<Button>($"uiBtn_{tab}Send").PerformClick();
            // Waits up to Pump's default five seconds, with both groups enabled again marking the
            // end of the send. If that time runs out, the assertion message lists the dialogs seen
            // and the text of the sending box.
            Assert.True(Ui.Pump(() => f.C<Control>($"uiGbx_{tab}Create").Enabled && f.C<Control>($"uiGbx_{tab}Set").Enabled), string.Join(";", Ui.Seen) + "/" + f.Text($"uiRtbx_{tab}Sending"));
        }

        /// <summary>The device of that framing, or the port or path given as it is.</summary>
        static string Where(string tab, string framing)
        {
            // Framings that start with a letter, such as "rtu" or "silent", go through
            // Peers.Device. Others are used as typed, so "/nonexistent", "15029" and "5O2" (first
            // character '5') reach the port box unchanged.
            return char.IsLetter(framing[0]) ? Peers.Device(tab, framing) : framing;
        }

        /// <summary>
        /// True when any open window has exactly this title. It is used for tips, which the tests
        /// expect to leave Ui.Seen empty.
        /// </summary>
        static bool Tip(string text)
        {
            return Application.OpenForms.Cast<Form>().Any(t => t.Text == text);
        }

        [Theory]
        [InlineData("serial", "uiRbn_serialRtu", "rtu", "01 06 00 01 04 D2|01 03 00 01 00 02", " |1234,20", "01 03 00 01 00 02 95 CB", "01 03 04 04 D2 00 14 5B 35")]
        [InlineData("serial", "uiRbn_serialAscii", "ascii", ":01 10 00 03 00 02 04 00 07 00 08|:01 03 00 03 00 02", " |7,8", ":010300030002F7", ":01030400070008E9")]
        [InlineData("tcp", "uiRbn_tcpRtu", "rtu", "01 01 00 00 00 05|01 06 00 02 00 63|01 03 00 02 00 01", "1,0,0,1,0| |99", "01 03 00 02 00 01 25 CA", "01 03 02 00 63 F8 6D")]
        [InlineData("tcp", "uiRbn_tcpAscii", "ascii", ":01 06 00 04 00 2A|:01 03 00 04 00 01", " |42", ":010300040001F7", ":010302002AD0")]
        [InlineData("tcp", "uiRbn_tcp", "socket", "00 01 00 00 00 09 01 10 00 05 00 01 02 01 F4|00 02 00 00 00 06 01 03 00 05 00 01", " |500", "00 02 00 00 00 06 01 03 00 05 00 01", "00 02 00 00 00 05 01 03 02 01 F4")]
        [InlineData("udp", "uiRbn_udpRtu", "rtu", "01 06 00 06 00 0B|01 03 00 06 00 01", " |11", "01 03 00 06 00 01 64 0B", "01 03 02 00 0B F9 83")]
        [InlineData("udp", "uiRbn_udpAscii", "ascii", ":01 01 00 00 00 05|:01 10 00 08 00 01 02 00 05|:01 03 00 08 00 01", "1,0,0,1,0| |5", ":010300080001F3", ":0103020005F5")]
        [InlineData("udp", "uiRbn_udp", "socket", "00 00 00 00 00 06 01 06 00 07 00 4D|00 00 00 00 00 06 01 03 00 07 00 01", " |77", "00 00 00 00 00 06 01 03 00 07 00 01", "00 00 00 00 00 05 01 03 02 00 4D")]
        public void SendReachesTheDeviceAndShowsTheDecodedReply(string tab, string radio, string framing, string frames, string values, string sent, string reply)
        {
            Ui.Run(f =>
            {
                // values[i] is the ResultValue expected after frames[i], and a single space is
                // what write frames leave. For example, "01 06 00 01 04 D2" is followed by the
                // read "01 03 00 01 00 02", which shows "1234,20" from the reply data 04 D2 and 00
                // 14.
                var v = values.Split('|');
                var fr = frames.Split('|');
                for (int i = 0; i < fr.Length; i++)
                {
                    Send(f, tab, radio, Peers.Device(tab, framing), fr[i]);
                    Assert.Equal(v[i], f.Text($"uiRtbx_{tab}ResultValue"));
                }
                // Only the last frame is checked here. In RTU and ASCII rows the sending box holds
                // more than was typed, as "01 03 00 01 00 02" goes out as "01 03 00 01 00 02 95
                // CB"; socket rows are sent unchanged.
                Assert.Equal(sent, f.Text($"uiRtbx_{tab}Sending").TrimEnd());
                Assert.Equal(reply, f.Text($"uiRtbx_{tab}Result").TrimEnd());
                Assert.True(Tip("读取数据成功"));
                Assert.Empty(Ui.Seen);
            });
        }
    
        [Theory]
        [InlineData("serial", "uiRbn_serialRtu", "rtu", "", "报文格式错误！")]
        [InlineData("serial", "uiRbn_serialAscii", "ascii", "01 03 00 00 00 01", "报文格式错误！必须以 : 开头")]
        [InlineData("serial", "uiRbn_serialRtu", "rtu", "01 07 00 00 00 01", "错误的操作码!")]
        [InlineData("serial", "uiRbn_serialRtu", "/nonexistent", "01 03 00 00 00 01", "打开串口 /nonexistent 失败!")]
        [InlineData("tcp", "uiRbn_tcpRtu", "rtu", "01 03 00 00 00 0Z", "报文格式错误！")]
        [InlineData("tcp", "uiRbn_tcpAscii", "ascii", "", "报文格式错误！必须以 : 开头连接一段16进制字符串")]
        [InlineData("tcp", "uiRbn_tcp", "socket", "00 00 00 01 00 06 01 03 00 00 00 01", "TCP报文标识符必须为ModBus协议标识!请检查后重试!")]
        [InlineData("tcp", "uiRbn_tcp", "15029", "00 00 00 00 00 06 01 03 00 00 00 01", "连接 127.0.0.1:15029 失败!")]
        [InlineData("tcp", "uiRbn_tcpRtu", "5O2", "01 03 00 00 00 01", "端口格式错误！")]
        [InlineData("udp", "uiRbn_udpAscii", "ascii", "01 03 00 00 00 01", "报文格式错误！必须以 : 开头")]
        [InlineData("udp", "uiRbn_udpRtu", "rtu", "01 03 00 00 07 D1", "操作个数不能大于125!")]
        [InlineData("udp", "uiRbn_udp", "socket", "00 00 00 00 00 06 01 07 00 00 00 01", "错误的操作码!")]
        public void RejectedFrameOrNoConnectionShowsTheErrorDialog(string tab, string radio, string framing, string frame, string message)
        {
            Ui.Run(f =>
            {
                Send(f, tab, radio, Where(tab, framing), frame);
                // The dialog timer records the title and message joined by ':', so exactly one
                // error dialog is expected for each failing send.
                Assert.Equal(new[] { "错误:" + message }, Ui.Seen);
                Assert.Equal("", f.Text($"uiRtbx_{tab}Sending"));
            });
        }

        [Theory]
        [InlineData("serial", "uiRbn_serialRtu", "silent", "01 03 00 00 00 01", "接收数据超时!")]
        [InlineData("udp", "uiRbn_udpRtu", "15039", "01 03 00 00 00 01", "接收数据超时!")]
        [InlineData("tcp", "uiRbn_tcp", "socket", "00 00 00 00 00 06 01 03 00 C8 00 01", "读取数据 返回的数据错误1")]
        public void SilentOrRejectingDeviceShowsTheErrorTip(string tab, string radio, string framing, string frame, string message)
        {
            Ui.Run(f =>
            {
                Send(f, tab, radio, Where(tab, framing), frame);
                Assert.True(Tip(message));
                // RemoveSpace on both sides ignores spacing, and StartsWith allows for the bytes
                // the framing appends after the typed frame.
                Assert.StartsWith(ModBusCon.RemoveSpace(frame), ModBusCon.RemoveSpace(f.Text($"uiRtbx_{tab}Sending")));
                // Timeouts and rejected replies leave no decoded value and show only a tip, never
                // a modal dialog.
                Assert.Equal("", f.Text($"uiRtbx_{tab}ResultValue"));
                Assert.Empty(Ui.Seen);
            });
        }

        [Theory]
        [InlineData("serial", "uiRbn_serialRtu", "rtu", "01 03 00 0A 00 02", "64,6E", "100,110")]
        [InlineData("tcp", "uiRbn_tcpRtu", "rtu", "01 04 00 02 00 02", "C8,12C", "200,300")]
        [InlineData("udp", "uiRbn_udpRtu", "rtu", "01 06 00 0C 00 FF", " ", " ")]
        public void ValueRadiosShowTheReplyInHexAndBackInDecimal(string tab, string radio, string framing, string frame, string hex, string dec)
        {
            Ui.Run(f =>
            {
                // Hex is chosen before sending so the first rendering is in hex. "64,6E" then
                // switches to "100,110", since 0x64 is 100 and 0x6E is 110, and back again without
                // another send; a write reply shows " " either way.
                f.C<RadioButton>($"uiRb_{tab}ReceiveValue16").Checked = true;
                Send(f, tab, radio, Peers.Device(tab, framing), frame);
                Assert.Equal(hex, f.Text($"uiRtbx_{tab}ResultValue"));
                f.C<RadioButton>($"uiRb_{tab}ReceiveValue10").Checked = true;
                Assert.Equal(dec, f.Text($"uiRtbx_{tab}ResultValue"));
                f.C<RadioButton>($"uiRb_{tab}ReceiveValue16").Checked = true;
                Assert.Equal(hex, f.Text($"uiRtbx_{tab}ResultValue"));
            });
        }

        [Theory]
        [InlineData("serial", "uiRbn_serialRtu", "rtu", "1", 2, "20", "2", "", "01 03 00 14 00 02", "200,210")]
        [InlineData("tcp", "uiRbn_tcpAscii", "ascii", "5", 5, "21", "1", "321", ":010600150141", " ")]
        [InlineData("udp", "uiRbn_udp", "socket", "5", 6, "30", "1", "1,0,1,1,0,0,1,1,1", "00 00 00 00 00 09 01 0F 00 1E 00 09 02 CD 01", " ")]
        public void MessageBuilderFillsTheSendBoxWithAFrameThatSendAccepts(string tab, string radio, string framing, string station, int option, string start, string quantity, string data, string frame, string value)
        {
            Ui.Run(f =>
            {
                // The send box starts empty, so the frame checked afterwards can only come from
                // the builder dialog.
                f.Fill(tab, radio, Peers.Device(tab, framing), "");
                bool stationOn = false;
                // Ui.Run's timer calls this with each visible modal dialog. It records whether the
                // station box was enabled, fills the fields and presses Create.
                Ui.OnDialog = d =>
                {
                    stationOn = ((Control)Ui.Field(d, "uiTbx_Station")).Enabled;
                    ((Control)Ui.Field(d, "uiTbx_Station")).Text = station;
                    ((ComboBox)Ui.Field(d, "uiCbx_Option")).SelectedIndex = option;
                    ((Control)Ui.Field(d, "uiTbx_StartAddress")).Text = start;
                    ((Control)Ui.Field(d, "uiTbx_Quantity")).Text = quantity;
                    ((Control)Ui.Field(d, "uiRtbx_Data")).Text = data;
                    ((Button)Ui.Field(d, "uiBtn_Create")).PerformClick();
                };
                f.C<Button>($"uiBtn_{tab}Msg").PerformClick();
                // In the socket row the coils 1,0,1,1,0,0,1,1,1 pack low bit first into CD 01,
                // where 0xCD is 1+4+8+64+128, behind the byte count 02.
                Assert.Equal(frame, f.Text($"uiRtbx_{tab}Send"));
                // Only the serial tab leaves the station box editable.
                Assert.Equal(tab == "serial", stationOn);
                // Cleared so that any dialog raised during the send gets the default Cancel
                // handling.
                Ui.OnDialog = null;
                Send(f, tab, radio, Peers.Device(tab, framing), frame);
                Assert.Equal(value, f.Text($"uiRtbx_{tab}ResultValue"));
            });
        }
    }
}
