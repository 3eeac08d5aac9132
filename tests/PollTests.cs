/*
 * Drives the poll queue of Form1: adding frames from the serial, TCP and UDP tabs, the checks and
 * 18-entry limit on adding, starting and stopping timerPoll, and folding the poll panel. The grid
 * columns read are 0, the marker of the entry being sent; 1, its number; 2, the protocol; 3, the
 * address; 4, the frame sent; and 5, the values or error of the reply. The private allPollAfoot
 * flag is waited on as true while a send is under way.
 */
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace calraDor.Tests
{
    public class PollTests
    {
        /// <summary>
        /// Fills the given tab's radio button, port or address and frame through Fill, then clicks
        /// that tab's Add button, so the frame goes through the same checks as a typed one.
        /// </summary>
        static void Add(Form1 f, string tab, string radio, string where, string frame)
        {
            f.Fill(tab, radio, where, frame);
            f.C<Button>($"uiBtn_{tab}Add").PerformClick();
        }

        static object Cell(Form1 f, int row, int column)
        {
            return f.C<DataGridView>("uiDgvw_Poll").Rows[row].Cells[column].Value;
        }

        static bool On(Form1 f, string button)
        {
            return f.C<Button>(button).Enabled;
        }

        [Fact]
        public void AddChecksTheFrameAndQueuesEachProtocolUpToEighteen()
        {
            Ui.Run(f =>
            {
                Add(f, "serial", "uiRbn_serialRtu", "/tmp/ttyA", "01 03 00 00 00 01");
                Add(f, "serial", "uiRbn_serialAscii", "/tmp/ttyA", ":01 03 00 00 00 01");
                Add(f, "tcp", "uiRbn_tcpRtu", "1502", "01 03 00 00 00 01");
                Add(f, "tcp", "uiRbn_tcpAscii", "1502", ":01 03 00 00 00 01");
                Add(f, "tcp", "uiRbn_tcp", "1502", "00 00 00 00 00 06 01 03 00 00 00 01");
                Add(f, "udp", "uiRbn_udpRtu", "1503", "01 03 00 00 00 01");
                Add(f, "udp", "uiRbn_udpAscii", "1503", ":01 03 00 00 00 01");
                Add(f, "udp", "uiRbn_udp", "1503", "00 00 00 00 00 06 01 03 00 00 00 01");
                var grid = f.C<DataGridView>("uiDgvw_Poll");
                Assert.Equal(new[] { "ModBusRtu", "ModBusAscii", "ModBusTcp/Rtu", "ModBusTcp/Ascii", "ModBusTcp", "ModBusUdp/Rtu", "ModBusUdp/Ascii", "ModBusUdp" },
                    grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[2].Value));
                Assert.Equal("1 [/tmp/ttyA]", Cell(f, 1, 3));
                Assert.Equal("127.0.0.1:1503", Cell(f, 7, 3));
                Assert.Equal(8, Cell(f, 7, 1));

                // Each of these is refused with one message and adds no row. The five cases are an
                // ASCII frame without ':', a TCP protocol identifier of 0001, function 09, a
                // three-byte ASCII frame, and an empty port.
                Add(f, "serial", "uiRbn_serialAscii", "/tmp/ttyA", "01 03 00 00 00 01");
                Add(f, "tcp", "uiRbn_tcp", "1502", "00 00 00 01 00 06 01 03 00 00 00 01");
                Add(f, "udp", "uiRbn_udpRtu", "1503", "01 09 00 00 00 01");
                Add(f, "udp", "uiRbn_udpAscii", "1503", ":01 03 00");
                Add(f, "udp", "uiRbn_udpRtu", "", "01 03 00 00 00 01");
                Assert.Equal(new[] { "错误:报文格式错误！必须以 : 开头", "错误:TCP报文标识符必须为ModBus协议标识!请检查后重试!", "错误:错误的操作码!", "错误:报文格式错误！必须以 : 开头连接一段16进制字符串", "错误:端口格式错误！" }, Ui.Seen);
                Assert.Equal(8, grid.Rows.Count);

                // Ten more rows bring the queue to 18, after which Add on every tab is refused
                // with the full-queue message.
                for (int i = 8; i < 18; i++) Add(f, "tcp", "uiRbn_tcp", "1502", "00 00 00 00 00 06 01 03 00 00 00 01");
                Ui.Seen.Clear();
                Add(f, "serial", "uiRbn_serialRtu", "/tmp/ttyA", "01 03 00 00 00 01");
                Add(f, "tcp", "uiRbn_tcpRtu", "1502", "01 03 00 00 00 01");
                Add(f, "udp", "uiRbn_udpRtu", "1503", "01 03 00 00 00 01");
                Assert.Equal(Enumerable.Repeat("错误:当前轮询队列已满!", 3), Ui.Seen);
                Assert.Equal(18, grid.Rows.Count);

                // The serial tab's clear button empties both the grid and the private allPoll
                // list.
                f.C<Button>("uiBtn_serialPollClear").PerformClick();
                Assert.Equal(0, grid.Rows.Count);
                Assert.Empty((System.Collections.IList)Ui.Field(f, "allPoll"));
            });
        }

        [Fact]
        public void StartOnAnEmptyQueueIsRefused()
        {
            Ui.Run(f =>
            {
                // With no rows, Start shows only the empty-queue error, stays enabled and leaves
                // timerPoll stopped.
                f.C<Button>("uiBtn_serialPollStart").PerformClick();
                Assert.Equal(new[] { "错误:轮询队列不能为空!" }, Ui.Seen);
                Assert.True(On(f, "uiBtn_serialPollStart"));
                Assert.False(f.C<System.Timers.Timer>("timerPoll").Enabled);
            });
        }

        [Fact]
        public void PollSendsEachEntryInTurnWrapsAroundAndStopsBetweenSends()
        {
            Ui.Run(f =>
            {
                Add(f, "tcp", "uiRbn_tcp", Peers.Device("tcp", "socket"), "00 00 00 00 00 06 01 03 00 10 00 02");
                Add(f, "serial", "uiRbn_serialRtu", Peers.Device("serial", "rtu"), "01 01 00 00 00 04");
                Add(f, "udp", "uiRbn_udpAscii", Peers.Device("udp", "ascii"), ":01 04 00 01 00 01");
                f.C<Button>("uiBtn_serialPollStart").PerformClick();
                // While the poll runs, Start, Clear and Zoom are all disabled.
                Assert.False(On(f, "uiBtn_serialPollStart") || On(f, "uiBtn_serialPollClear") || On(f, "uiBtn_serialZoom"));
                // A non-empty result on the last row means every entry has been sent once.
                Assert.True(Ui.Pump(() => Cell(f, 2, 5) != null && (string)Cell(f, 2, 5) != "", 10000));
                Assert.Equal("160,170", Cell(f, 0, 5));
                // Column 4 holds the frame as sent, with spaces removed.
                Assert.Equal("000000000006010300100002", Cell(f, 0, 4));
                Assert.Equal("1,0,0,1", Cell(f, 1, 5));
                Assert.Equal("100", Cell(f, 2, 5));
                // The ASCII entry also gets its LRC: 01+04+01+01 = 07, and 100 − 07 = F9.
                Assert.Equal(":010400010001F9", Cell(f, 2, 4));
                // The marker comes back to the first entry, then the poll is stopped between two sends.
                Assert.True(Ui.Pump(() => (string)Cell(f, 0, 0) == ">" && !(bool)Ui.Field(f, "allPollAfoot"), 10000));
                // Only the entry being sent carries the '>' marker, so the third row is blank once
                // the first has it again.
                Assert.Equal("", Cell(f, 2, 0));
                // Stopping while no send is under way ends the poll at once: the buttons come
                // back, the marker is cleared and timerPoll is off.
                f.C<Button>("uiBtn_serialPollStop").PerformClick();
                Assert.True(On(f, "uiBtn_serialPollStart") && On(f, "uiBtn_serialPollClear") && On(f, "uiBtn_serialZoom") && On(f, "uiBtn_serialPollStop"));
                Assert.Equal("", Cell(f, 0, 0));
                Assert.False(f.C<System.Timers.Timer>("timerPoll").Enabled);
            });
        }

        [Fact]
        public void StopDuringASendWaitsForItToEnd()
        {
            Ui.Run(f =>
            {
                // No peer listens on UDP port 15039 (the UDP devices use 15030–15032), so the send
                // only ends when the reply times out.
                Add(f, "udp", "uiRbn_udpRtu", "15039", "01 03 00 00 00 01");
                f.C<Button>("uiBtn_serialPollStart").PerformClick();
                Assert.True(Ui.Pump(() => (bool)Ui.Field(f, "allPollAfoot")));
                // A stop during a send disables both Stop and Start until that send ends.
                f.C<Button>("uiBtn_serialPollStop").PerformClick();
                Assert.False(On(f, "uiBtn_serialPollStop") || On(f, "uiBtn_serialPollStart"));
                Assert.True(Ui.Pump(() => On(f, "uiBtn_serialPollStart")));
                Assert.True(On(f, "uiBtn_serialPollStop") && On(f, "uiBtn_serialPollClear") && On(f, "uiBtn_serialZoom"));
                Assert.Equal("接收数据超时!", Cell(f, 0, 5));
                Assert.Equal("", Cell(f, 0, 0));
                // One more second of pumping shows that no later send puts the marker back once
                // the poll has stopped.
                Ui.Pump(() => false, 1000);
                Assert.Equal("", Cell(f, 0, 0));
            });
        }

        [Fact]
        public void ZoomButtonUnfoldsAndFoldsThePollPanel()
        {
            Ui.Run(f =>
            {
                var panel = f.C<Control>("uiPanel_right");
                var tabs = f.C<Control>("uiTabControl1");
                // Folded, the poll panel starts where the tabs end and the form has the private
                // widthFolded width. Unfolded, the panel moves to x = 1 and the form takes
                // widthUnfolded.
                Assert.Equal(tabs.Right, panel.Left);
                Assert.Equal((int)Ui.Field(f, "widthFolded"), f.Width);
                f.C<Button>("uiBtn_serialZoom").PerformClick();
                Assert.Equal(1, panel.Left);
                Assert.Equal((int)Ui.Field(f, "widthUnfolded"), f.Width);
                // A second click restores the folded layout.
                f.C<Button>("uiBtn_serialZoom").PerformClick();
                Assert.Equal(tabs.Right, panel.Left);
                Assert.Equal((int)Ui.Field(f, "widthFolded"), f.Width);
            });
        }
    }
}
