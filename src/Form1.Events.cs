/*
 * Handles the form's UI events. On load it lays out and fills the window. It runs one-shot Modbus
 * requests over serial, TCP and UDP, switches how reply values are shown, drags the window by the
 * version label, fills send boxes from the shared quick-message dialog, and checks frames before
 * they join the poll queue. Each send handler clears its output boxes, disables its own input
 * groups, awaits SerialSend, TcpSend or UdpSend, routes the RESULT to a dialog or a tip, then
 * enables the groups again. Each add handler checks the frame like the send path, then appends a
 * POLL to allPoll and a row to uiDgvw_Poll, so list and grid stay in step by position.
 */
using Sunny.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Management;
using System.Windows.Forms;
using calraDor.Common;

namespace calraDor
{
    public partial class Form1 : UIForm
    {
        #region 内部事务方法

        /// <summary>
        /// The version label is placed against this.Width only after SerialWidthZoom(1) has set it,
        /// so it ends up 60 px in from the folded form's right edge. The combo indexes pick entries
        /// from the parallel arrays in Form1.cs: baud index 1 is 9600, data-bit index 1 is 8,
        /// parity index 0 is Parity.None (shown with its serialParityCbb text), and stop-bit index
        /// 0 is StopBits.One.
        /// </summary>
        private void Form1_Load(object sender, EventArgs e)
        {
            // Must run before anything starts timerPoll, because the field stays null until
            // InitTimer creates it.
            InitTimer();
            // Both widths are derived from uiBtn_serialZoom's position; unfolded adds 200.
            widthFolded = uiPanel_right.Left + uiBtn_serialZoom.Left + uiBtn_serialZoom.Width + 100;
            widthUnfolded = widthFolded + 200;
            // When folded, uiPanel_right sits just past the right edge of uiTabControl1;
            // SerialWidthZoom moves it here.
            leftFolded = uiTabControl1.Left + uiTabControl1.Width;
            // The poll group box starts 4 px to the right of the zoom button.
            uiGbx_Poll.Left = uiBtn_serialZoom.Left + uiBtn_serialZoom.Width + 4;
            uiDgvw_Poll.Left = 4;
            // Called only after widthFolded, widthUnfolded and leftFolded have been computed above.
            SerialWidthZoom(1);
            // With widthUnfolded = 900 and a button width of 100, Start lands at
            // (900-50-300)/2-50 = 225, Stop at 375 and Clear at 525, each 50 px past the previous.
            uiBtn_serialPollStart.Left = (widthUnfolded - 50 - uiBtn_serialPollStart.Width * 3) / 2 - 50;
            uiBtn_serialPollStop.Left = uiBtn_serialPollStart.Left + uiBtn_serialPollStart.Width + 50;
            uiBtn_serialPollClear.Left = uiBtn_serialPollStop.Left + uiBtn_serialPollStop.Width + 50;
            uiLbl_ver.Top = 13;
            uiLbl_ver.Left = this.Width - uiLbl_ver.Width - 60;
            uiLbl_ver.Text = "程序版本:" + app_ver;

            // Port names come from GetPort, which prefers the hardware list and falls back to
            // SerialPort.GetPortNames.
            uiCbx_serialPort.DataSource = GetPort();
            uiCbx_serialBaud.DataSource = serialBaud;
            uiCbx_serialBaud.SelectedIndex = 1;
            uiCbx_serialDatabit.DataSource = serialDataBit;
            uiCbx_serialDatabit.SelectedIndex = 1;
            uiCbx_serialParity.DataSource = serialParityCbb;
            uiCbx_serialParity.SelectedIndex = 0;
            uiCbx_serialStopbit.DataSource = serialStopBit;
            uiCbx_serialStopbit.SelectedIndex = 0;
        }

        /// <summary>
        /// The input groups stay disabled while the request is awaited, so a second click can't
        /// start another exchange on the shared serialClient before this one ends.
        /// </summary>
        private async void uiBtn_serialSend_Click(object sender, EventArgs e)
        {
            uiRtbx_serialSending.Clear();
            uiRtbx_serialResult.Clear();
            uiRtbx_serialResultValue.Clear();
            SerialEnable(false);
            RESULT re;
            // Each combo's SelectedIndex indexes its array in Form1.cs. Parity reads serialParity
            // while the combo lists serialParityCbb, so those two arrays must keep the same order.
            // When the RTU radio isn't checked, the ASCII branch runs.
            if (uiRbn_serialRtu.Checked) re = await SerialSend(uiCbx_serialPort.Text, serialBaud[uiCbx_serialBaud.SelectedIndex], serialDataBit[uiCbx_serialDatabit.SelectedIndex], serialParity[uiCbx_serialParity.SelectedIndex], serialStopBit[uiCbx_serialStopbit.SelectedIndex], "ModBusRtu", ModBusCon.RemoveSpace(uiRtbx_serialSend.Text));
            else re = await SerialSend(uiCbx_serialPort.Text, serialBaud[uiCbx_serialBaud.SelectedIndex], serialDataBit[uiCbx_serialDatabit.SelectedIndex], serialParity[uiCbx_serialParity.SelectedIndex], serialStopBit[uiCbx_serialStopbit.SelectedIndex], "ModBusAscii", ModBusCon.RemoveSpace(uiRtbx_serialSend.Text));

            // ShowMsg is set by SerialSend when the port can't be opened or the frame fails its
            // check, and gets a modal dialog. Err covers an exchange that timed out or whose reply
            // was rejected; it gets a short tip and shows only the sent frame.
            if (re.ShowMsg != "") ShowError(re.ShowMsg, "错误");
            else if (re.Err)
            {
                // The tip is placed in screen coordinates: the form position plus the tab control
                // and result box offsets, then 300 px right and 160 px down.
                UIMessageTip.ShowError(re.Msg, 1000, false, new Point(uiRtbx_serialResult.Left + this.Left + uiTabControl1.Left + 200 + 100, uiRtbx_serialResult.Top + this.Top + uiTabControl1.Top + 160));
                uiRtbx_serialSending.Text = re.Send;
            }
            else
            {
                UIMessageTip.ShowOk(re.Msg, 1000, false, new Point(uiRtbx_serialResult.Left + this.Left + uiTabControl1.Left + 200 + 100, uiRtbx_serialResult.Top + this.Top + uiTabControl1.Top + 160));
                uiRtbx_serialSending.Text = re.Send;
                uiRtbx_serialResult.Text = re.Result;
                // The value text is shown as BytesSend produced it when uiRb_serialReceiveValue10
                // is checked; otherwise it goes through To16 so it matches the selected radio.
                uiRtbx_serialResultValue.Text = uiRb_serialReceiveValue10.Checked ? re.ResultValue : ModBusCon.To16(re.ResultValue);
            }
            SerialEnable(true);
        }

        /// <summary>
        /// The port is parsed before anything is cleared or disabled, so a bad port leaves the
        /// previous results on screen.
        /// </summary>
        private async void uiBtn_tcpSend_Click(object sender, EventArgs e)
        {
            if (!int.TryParse(uiTbx_tcpPort.Text, out var port)) { ShowError("端口格式错误！", "错误"); return; }
            uiRtbx_tcpSending.Clear();
            uiRtbx_tcpResult.Clear();
            uiRtbx_tcpResultValue.Clear();
            TcpEnable(false);
            RESULT re;
            // These protocol strings must match the case labels in TcpSend exactly. The last
            // branch runs when neither RTU nor ASCII is checked and sends a plain Modbus TCP
            // frame.
            if (uiRbn_tcpRtu.Checked) re = await TcpSend(uiTbx_tcpIp.Text, port, "ModBusTcp/Rtu", ModBusCon.RemoveSpace(uiRtbx_tcpSend.Text));
            else if (uiRbn_tcpAscii.Checked) re = await TcpSend(uiTbx_tcpIp.Text, port, "ModBusTcp/Ascii", ModBusCon.RemoveSpace(uiRtbx_tcpSend.Text));
            else re = await TcpSend(uiTbx_tcpIp.Text, port, "ModBusTcp", ModBusCon.RemoveSpace(uiRtbx_tcpSend.Text));

            // Routing works as in the serial handler: a ShowMsg failure gets a dialog, Err gets a
            // tip plus the sent frame, and success fills all three boxes.
            if (re.ShowMsg != "") ShowError(re.ShowMsg, "错误");
            else if (re.Err)
            {
                UIMessageTip.ShowError(re.Msg, 1000, false, new Point(uiRtbx_tcpResult.Left + this.Left + uiTabControl1.Left + 200 + 100, uiRtbx_tcpResult.Top + this.Top + uiTabControl1.Top + 160));
                uiRtbx_tcpSending.Text = re.Send;
            }
            else
            {
                UIMessageTip.ShowOk(re.Msg, 1000, false, new Point(uiRtbx_tcpResult.Left + this.Left + uiTabControl1.Left + 200 + 100, uiRtbx_tcpResult.Top + this.Top + uiTabControl1.Top + 160));
                uiRtbx_tcpSending.Text = re.Send;
                uiRtbx_tcpResult.Text = re.Result;
                uiRtbx_tcpResultValue.Text = uiRb_tcpReceiveValue10.Checked ? re.ResultValue : ModBusCon.To16(re.ResultValue);
            }
            TcpEnable(true);
        }

        private async void uiBtn_udpSend_Click(object sender, EventArgs e)
        {
            // Mirrors the TCP handler with uiTbx_udpPort and UdpSend; the protocol strings must
            // match UdpSend's case labels.
            if (!int.TryParse(uiTbx_udpPort.Text, out var port)) { ShowError("端口格式错误！", "错误"); return; }
            uiRtbx_udpSending.Clear();
            uiRtbx_udpResult.Clear();
            uiRtbx_udpResultValue.Clear();
            UdpEnable(false);
            RESULT re;
            if (uiRbn_udpRtu.Checked) re = await UdpSend(uiTbx_udpIp.Text, port, "ModBusUdp/Rtu", ModBusCon.RemoveSpace(uiRtbx_udpSend.Text));
            else if (uiRbn_udpAscii.Checked) re = await UdpSend(uiTbx_udpIp.Text, port, "ModBusUdp/Ascii", ModBusCon.RemoveSpace(uiRtbx_udpSend.Text));
            else re = await UdpSend(uiTbx_udpIp.Text, port, "ModBusUdp", ModBusCon.RemoveSpace(uiRtbx_udpSend.Text));
            if (re.ShowMsg != "") ShowError(re.ShowMsg, "错误");
            else if (re.Err)
            {
                UIMessageTip.ShowError(re.Msg, 1000, false, new Point(uiRtbx_udpResult.Left + this.Left + uiTabControl1.Left + 200 + 100, uiRtbx_udpResult.Top + this.Top + uiTabControl1.Top + 160));
                uiRtbx_udpSending.Text = re.Send;
            }
            else
            {
                UIMessageTip.ShowOk(re.Msg, 1000, false, new Point(uiRtbx_udpResult.Left + this.Left + uiTabControl1.Left + 200 + 100, uiRtbx_udpResult.Top + this.Top + uiTabControl1.Top + 160));
                uiRtbx_udpSending.Text = re.Send;
                uiRtbx_udpResult.Text = re.Result;
                uiRtbx_udpResultValue.Text = uiRb_udpReceiveValue10.Checked ? re.ResultValue : ModBusCon.To16(re.ResultValue);
            }
            UdpEnable(true);
        }

        private void ToolStripMenuItem_up_Click(object sender, EventArgs e)
        {
            // GetUrlHtml returns the literal "error" on any failure, so that text is the failure
            // marker. The version check is exact string equality after Trim, so any other text,
            // higher or lower, counts as a new version.
            string p = GetUrlHtml(http_ver).Trim();
            if (p != "error")
            {
                if (p == app_ver)
                {
                    ShowMessage("当前已经是最新版本!", "提示");
                }
                else
                {
                    // Opens http_url from the app config only when the user picks the OK button of
                    // the query dialog.
                    if (ShowQuery("发现新版本 " + p + " 是否打开下载页面?", "发现新版本", "打开", "取消")) System.Diagnostics.Process.Start(http_url);
                }
            }
            else
            {
                ShowError("获取版本信息错误!","错误");
            }
        }

        private void ToolStripMenuItem_buy_Click(object sender, EventArgs e)
        {
            frm_zan.ShowDialog();
        }

        private void ToolStripMenuItem_about_Click(object sender, EventArgs e)
        {
            frm_about.ShowDialog();
        }


        /// <summary>
        /// CheckedChanged fires both when this radio becomes checked and when its partner unchecks
        /// it, so one handler converts the shown text in both directions without resending. The box
        /// is expected to hold the other form, and it does, because the send handler writes the
        /// value in the form the radio selects.
        /// </summary>
        private void uiRb_serialReceiveValue10_CheckedChanged(object sender, EventArgs e)
        {
            if (uiRb_serialReceiveValue10.Checked)
            {
                uiRtbx_serialResultValue.Text = ModBusCon.To10(uiRtbx_serialResultValue.Text);
            }
            else
            {
                uiRtbx_serialResultValue.Text = ModBusCon.To16(uiRtbx_serialResultValue.Text);
            }
        }

        /// <summary>
        /// Same in-place conversion for the TCP value box.
        /// </summary>
        private void uiRb_tcpReceiveValue10_CheckedChanged(object sender, EventArgs e)
        {
            if (uiRb_tcpReceiveValue10.Checked)
            {
                uiRtbx_tcpResultValue.Text = ModBusCon.To10(uiRtbx_tcpResultValue.Text);
            }
            else
            {
                uiRtbx_tcpResultValue.Text = ModBusCon.To16(uiRtbx_tcpResultValue.Text);
            }
        }

        /// <summary>
        /// Same in-place conversion for the UDP value box.
        /// </summary>
        private void uiRb_udpReceiveValue10_CheckedChanged(object sender, EventArgs e)
        {
            if (uiRb_udpReceiveValue10.Checked)
            {
                uiRtbx_udpResultValue.Text = ModBusCon.To10(uiRtbx_udpResultValue.Text);
            }
            else
            {
                uiRtbx_udpResultValue.Text = ModBusCon.To16(uiRtbx_udpResultValue.Text);
            }
        }

        private void ToolStripMenuItem_link_Click(object sender, EventArgs e)
        {
            System.Diagnostics.Process.Start(http_url);
        }

        /// <summary>
        /// Stores the grab point inside the label, negated, for the drag in MouseMove.
        /// base.OnMouseDown raises the form's own MouseDown, not the label's.
        /// </summary>
        private void uiLbl_ver_MouseDown(object sender, MouseEventArgs e)
        {
            CPoint.X = -e.X;
            CPoint.Y = -e.Y;
            base.OnMouseDown(e);
        }

        private void uiLbl_ver_MouseMove(object sender, MouseEventArgs e)
        {
            // The window that holds the label moves; the label's own place in the form is taken
            // off too, so the point grabbed stays under the cursor.
            if (this.TopLevelControl is Form ff)
            {
                // The window moves only while the left button is held; a plain hover over the
                // label does nothing.
                if (e.Button == MouseButtons.Left)
                {
                    Point p = MousePosition;
                    // Example: label at Left 500, Top 13, grabbed at (10, 5), cursor at screen
                    // (800, 300). The window moves to (800-10-500, 300-5-13) = (290, 282).
                    p.Offset(CPoint.X - uiLbl_ver.Left, CPoint.Y - uiLbl_ver.Top);
                    ff.DesktopLocation = p;
                }
            }
            base.OnMouseMove(e);
        }

        private void uiLbl_ver_MouseUp(object sender, MouseEventArgs e)
        {
            base.OnMouseUp(e);
        }

        private void uiRbn_tcp_CheckedChanged(object sender, EventArgs e)
        {
            // The CRC label is hidden for plain Modbus TCP, because TcpSend sends that frame as
            // entered, with no check bytes added.
            uiLbl_tcpCrc.Visible = !uiRbn_tcp.Checked;
        }

        private void uiRbn_udp_CheckedChanged(object sender, EventArgs e)
        {
            // Same for UDP: UdpSend sends plain ModBusUdp frames unchanged.
            uiLbl_udpCrc.Visible = !uiRbn_udp.Checked;
        }

        private void uiLbl_ver_Click(object sender, EventArgs e)
        {
            uiRtbx_tcpResultValue.Text = "65535";
        }
        #endregion

        #region 快捷消息

        private void uiBtn_serialMsg_Click(object sender, EventArgs e)
        {
            // frm_msg is a single dialog reused by all three tabs, so xieYi and zhanHao keep the
            // last tab's values. This handler sets xieYi only when one of its two radios is
            // checked, and it sets zhanHao to true, unlike the TCP and UDP tabs.
            if (uiRbn_serialRtu.Checked) frm_msg.xieYi = "rtu";
            else if (uiRbn_serialAscii.Checked) frm_msg.xieYi = "ascii";
            frm_msg.zhanHao = true;
            // Places the dialog at the bottom-right corner of the button by adding offsets from
            // the form through the tab control and group box.
            frm_msg.Top = this.Top + uiTabControl1.Top + uiGbx_serialCreate.Top + uiBtn_serialMsg.Top + uiBtn_serialMsg.Height;
            frm_msg.Left = this.Left + uiTabControl1.Left + uiGbx_serialCreate.Left + uiBtn_serialMsg.Left + uiBtn_serialMsg.Width;
            // The built message replaces the send box text only when the dialog closes with OK.
            if (frm_msg.ShowDialog() == DialogResult.OK)
            {
                uiRtbx_serialSend.Text = frm_msg.msg;
            }
        }

        private void uiBtn_tcpMsg_Click(object sender, EventArgs e)
        {
            // Every branch sets xieYi here; "tcp" stands for a plain Modbus TCP frame.
            if (uiRbn_tcpRtu.Checked) frm_msg.xieYi = "rtu";
            else if (uiRbn_tcpAscii.Checked) frm_msg.xieYi = "ascii";
            else frm_msg.xieYi = "tcp";
            frm_msg.zhanHao = false;
            frm_msg.Top = this.Top + uiTabControl1.Top + uiGbx_tcpCreate.Top + uiBtn_tcpMsg.Top + uiBtn_tcpMsg.Height;
            frm_msg.Left = this.Left + uiTabControl1.Left + uiGbx_tcpCreate.Left + uiBtn_tcpMsg.Left + uiBtn_tcpMsg.Width;
            if (frm_msg.ShowDialog() == DialogResult.OK)
            {
                uiRtbx_tcpSend.Text = frm_msg.msg;
            }
        }

        private void uiBtn_udpMsg_Click(object sender, EventArgs e)
        {
            // Same mapping as the TCP tab; "tcp" is also used for plain Modbus UDP frames.
            if (uiRbn_udpRtu.Checked) frm_msg.xieYi = "rtu";
            else if (uiRbn_udpAscii.Checked) frm_msg.xieYi = "ascii";
            else frm_msg.xieYi = "tcp";
            frm_msg.zhanHao = false;
            frm_msg.Top = this.Top + uiTabControl1.Top + uiGbx_udpCreate.Top + uiBtn_udpMsg.Top + uiBtn_udpMsg.Height;
            frm_msg.Left = this.Left + uiTabControl1.Left + uiGbx_udpCreate.Left + uiBtn_udpMsg.Left + uiBtn_udpMsg.Width;
            if (frm_msg.ShowDialog() == DialogResult.OK)
            {
                uiRtbx_udpSend.Text = frm_msg.msg;
            }
        }
        #endregion

        #region 激活区
        private void uiBtn_serialAdd_Click(object sender, EventArgs e)
        {
            // Count > 17 caps the queue at 18 entries: with 18 queued, the next add is refused.
            if (allPoll.Count > 17) ShowError("当前轮询队列已满!", "错误");
            else
            {
                // Spaces are removed before the frame is stored, so the stored text is the same
                // text that gets checked below.
                POLL pp = new POLL { MsgStr = ModBusCon.RemoveSpace(uiRtbx_serialSend.Text) };
                if (uiRbn_serialRtu.Checked)
                {
                    byte[] txt;
                    try
                    {
                        // A hex string that can't be parsed throws and the catch reports a format
                        // error. A non-empty string from ModBusCon's check also rejects the frame.
                        txt = pp.MsgStr.HexStringToBytes();
                        var msgerr = ModBusCon.CheckSendMessageRtuAscii(txt);
                        if (msgerr != "")
                        {
                            ShowError(msgerr, "错误");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        ShowError("报文格式错误！", "错误");
                        return;
                    }
                    // The serial settings are copied from the combos now, so changing the combos
                    // later doesn't alter entries already queued.
                    pp.Com = uiCbx_serialPort.Text;
                    pp.ComBaud = serialBaud[uiCbx_serialBaud.SelectedIndex];
                    pp.ComDataBit = serialDataBit[uiCbx_serialDatabit.SelectedIndex];
                    pp.ComParity = serialParity[uiCbx_serialParity.SelectedIndex];
                    pp.ComStopBit = serialStopBit[uiCbx_serialStopbit.SelectedIndex];
                    pp.Protocol = "ModBusRtu";
                    // The first frame byte, the Modbus station address, is kept as Id for the grid
                    // row.
                    pp.Id = txt[0];
                }
                else if (uiRbn_serialAscii.Checked)
                {
                    byte[] txt;
                    try
                    {
                        // An empty message throws on the first character and lands in the catch,
                        // so it is also reported as a format error.
                        if (pp.MsgStr[0] != ':')
                        {
                            ShowError("报文格式错误！必须以 : 开头", "错误");
                            return;
                        }
                        // Only the text after the leading colon is parsed as hex.
                        txt = pp.MsgStr.Remove(0, 1).HexStringToBytes();
                        var msgerr = ModBusCon.CheckSendMessageRtuAscii(txt);
                        if (msgerr != "")
                        {
                            ShowError(msgerr, "错误");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        ShowError("报文格式错误！必须以 : 开头连接一段16进制字符串", "错误");
                        return;
                    }
                    pp.Com = uiCbx_serialPort.Text;
                    pp.ComBaud = serialBaud[uiCbx_serialBaud.SelectedIndex];
                    pp.ComDataBit = serialDataBit[uiCbx_serialDatabit.SelectedIndex];
                    pp.ComParity = serialParity[uiCbx_serialParity.SelectedIndex];
                    pp.ComStopBit = serialStopBit[uiCbx_serialStopbit.SelectedIndex];
                    pp.Protocol = "ModBusAscii";
                    pp.Id = txt[0];
                }
                allPoll.Add(pp);
                // The new POLL is the last list item, and the row number is the list count,
                // starting at 1. Example: a first entry, RTU to station 1 on COM3, adds the row
                // "", 1, "ModBusRtu", "1 [COM3]", "", "".
                uiDgvw_Poll.Rows.Add("", allPoll.Count(), allPoll[allPoll.Count() - 1].Protocol, string.Format("{0} [{1}]", allPoll[allPoll.Count() - 1].Id, allPoll[allPoll.Count() - 1].Com), "", "");
            }
        }

        private void uiBtn_tcpAdd_Click(object sender, EventArgs e)
        {
            if (allPoll.Count > 17) ShowError("当前轮询队列已满!", "错误");
            else
            {
                // The port is parsed before the frame is checked; a bad port stops the add without
                // touching the queue.
                if (!int.TryParse(uiTbx_tcpPort.Text, out var port)) { ShowError("端口格式错误！", "错误"); return; }
                POLL pp = new POLL { MsgStr = ModBusCon.RemoveSpace(uiRtbx_tcpSend.Text) };
                if (uiRbn_tcpRtu.Checked)
                {
                    try
                    {
                        // RTU over TCP uses the same frame check as serial RTU.
                        byte[] txt = pp.MsgStr.HexStringToBytes();
                        var msgerr = ModBusCon.CheckSendMessageRtuAscii(txt);
                        if (msgerr != "")
                        {
                            ShowError(msgerr, "错误");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        ShowError("报文格式错误！", "错误");
                        return;
                    }
                    // IP and port are copied now, so later edits to those boxes don't affect this
                    // entry.
                    pp.Ip = uiTbx_tcpIp.Text;
                    pp.Port = port;
                    pp.Protocol = "ModBusTcp/Rtu";
                }
                else if (uiRbn_tcpAscii.Checked)
                {
                    try
                    {
                        if (pp.MsgStr[0] != ':')
                        {
                            ShowError("报文格式错误！必须以 : 开头", "错误");
                            return;
                        }
                        byte[] txt = pp.MsgStr.Remove(0, 1).HexStringToBytes();
                        var msgerr = ModBusCon.CheckSendMessageRtuAscii(txt);
                        if (msgerr != "")
                        {
                            ShowError(msgerr, "错误");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        ShowError("报文格式错误！必须以 : 开头连接一段16进制字符串", "错误");
                        return;
                    }
                    pp.Ip = uiTbx_tcpIp.Text;
                    pp.Port = port;
                    pp.Protocol = "ModBusTcp/Ascii";
                }
                else if (uiRbn_tcp.Checked)
                {
                    try
                    {
                        byte[] txt = pp.MsgStr.HexStringToBytes();
                        // Plain Modbus TCP frames carry the MBAP header, so they go through the
                        // TCP/UDP check instead.
                        var msgerr = ModBusCon.CheckSendMessageTcpUdp(txt);
                        if (msgerr != "")
                        {
                            ShowError(msgerr, "错误");
                            return;
                        }
                    }
                    catch (Exception)
                    {
                        ShowError("报文格式错误！必须以 : 开头连接一段16进制字符串", "错误");
                        return;
                    }
                    pp.Ip = uiTbx_tcpIp.Text;
                    pp.Port = port;
                    pp.Protocol = "ModBusTcp";
                }
                allPoll.Add(pp);
                // TCP rows show the target as Ip:Port where serial rows show the station and port
                // name.
                uiDgvw_Poll.Rows.Add("", allPoll.Count(), allPoll[allPoll.Count() - 1].Protocol, string.Format("{0}:{1}", allPoll[allPoll.Count() - 1].Ip, allPoll[allPoll.Count() - 1].Port), "", "");
            }
        }

        #endregion
    }
}
