/*
 * Builds a queue of Modbus requests and has a timer send them one at a time, round-robin, showing
 * each exchange in the uiDgvw_Poll grid. The UDP add handler checks the typed frame against the
 * chosen framing, then appends a POLL and a matching grid row, so list index and row index stay
 * aligned. Start resets allPollIndex and enables timerPoll. Each TimerAllPoll tick sends the
 * current entry by its Protocol string, writes the result, then advances and re-arms the timer
 * while allPollRunning holds. Stop clears allPollRunning and finishes the shutdown itself unless a
 * send is in flight, in which case the tick does it.
 */
using ApeFree.CodePlus.Algorithm;
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using calraDor.Common;
using Sunny.UI;
using STTech.BytesIO.Serial;
using STTech.BytesIO.Tcp;
using STTech.BytesIO.Udp;

namespace calraDor
{
    public partial class Form1 : UIForm
    {

        //UDP

        private void uiBtn_udpAdd_Click(object sender, EventArgs e)
        {
            // More than 17 entries means the queue already holds 18, so a 19th add is refused.
            if (allPoll.Count > 17)
            {
                ShowError("当前轮询队列已满!");
            }
            else
            {
                if (!int.TryParse(uiTbx_udpPort.Text, out var port)) { ShowError("端口格式错误！"); return; }
                POLL p = new POLL();

                // Spaces are stripped so the stored frame is one continuous hex string, the form
                // that the checks below and the later send both work on.
                p.MsgStr = ModBusCon.RemoveSpace(uiRtbx_udpSend.Text);

                if (uiRbn_udpRtu.Checked == true)
                {
                    try
                    {
                        // In RTU mode the whole string is hex, and a failed conversion throws into
                        // the catch below as a format error. A non-empty string from the check is
                        // an error message to show.
                        byte[] txt = p.MsgStr.HexStringToBytes();
                        string t = ModBusCon.CheckSendMessageRtuAscii(txt);

                        if (t != "")
                        {
                            ShowError(t);
                            return;
                        }
                    }
                    catch
                    {
                        ShowError("报文格式错误！");
                        return;
                    }

                    p.Ip = uiTbx_udpIp.Text;
                    p.Port = port;
                    p.Protocol = "ModBusUdp/Rtu";
                }
                else if (uiRbn_udpAscii.Checked == true)
                {
                    try
                    {
                        // An empty message makes this index throw, which the catch reports as a
                        // format error. Only the body after the colon is converted and checked,
                        // while p.MsgStr itself keeps the colon.
                        if (p.MsgStr[0] != ':')
                        {
                            ShowError("报文格式错误！必须以 : 开头");
                            return;
                        }
                        byte[] txt = p.MsgStr.Remove(0, 1).HexStringToBytes();
                        string t = ModBusCon.CheckSendMessageRtuAscii(txt);

                        if (t != "")
                        {
                            ShowError(t);
                            return;
                        }
                    }
                    catch
                    {
                        ShowError("报文格式错误！必须以 : 开头连接一段16进制字符串");
                        return;
                    }
                    p.Ip = uiTbx_udpIp.Text;
                    p.Port = port;
                    p.Protocol = "ModBusUdp/Ascii";

                }
                else if (uiRbn_udp.Checked == true)
                {
                    
                    try
                    {
                        byte[] txt = p.MsgStr.HexStringToBytes();
                        // Plain UDP frames go through the TCP/UDP frame check instead of the
                        // RTU/ASCII one.
                        string t = ModBusCon.CheckSendMessageTcpUdp(txt);

                        if (t != "")
                        {
                            ShowError(t);
                            return;
                        }
                    }
                    catch
                    {
                        ShowError("报文格式错误！必须以 : 开头连接一段16进制字符串");
                        return;
                    }
                    p.Ip = uiTbx_udpIp.Text;
                    p.Port = port;
                    p.Protocol = "ModBusUdp";
                }

                // The row columns are marker, 1-based position, protocol, ip:port, last sent frame
                // and last result. The tick writes columns 0, 4 and 5 using the same index as
                // allPoll.
                allPoll.Add(p);
                uiDgvw_Poll.Rows.Add("", allPoll.Count(), allPoll[allPoll.Count() - 1].Protocol,
                    $"{allPoll[allPoll.Count() - 1].Ip}:{allPoll[allPoll.Count() - 1].Port}", "", "");

            }

        }

        /// <summary>
        /// Sends the single entry at allPollIndex and records its outcome. Being async void, it
        /// relies on its own catch so that a failing send does not escape the handler.
        /// </summary>
        private async void TimerAllPoll(object sender, ElapsedEventArgs e)
        {
            try
            {
                // The timer is off during the await, so a slow send cannot overlap the next
                // elapse. The interval then runs from the end of one exchange to the start of the
                // next.
                timerPoll.Enabled = false;

                // allPollAfoot tells the Stop handler a send is in flight, so Stop leaves the
                // button restore to this tick.
                allPollAfoot = true;

                RESULT re = new RESULT();

                // The marker moves from the previous row to the current one. At index 0 the
                // previous row is the last, e.g. with 3 entries the marker leaves row 2 for row 0.
                if (allPollIndex == 0)
                    uiDgvw_Poll.Rows[allPoll.Count() - 1].Cells[0].Value = "";
                else
                    uiDgvw_Poll.Rows[allPollIndex - 1].Cells[0].Value = "";

                uiDgvw_Poll.Rows[allPollIndex].Cells[0].Value = ">";

                // Dispatch is by exact Protocol string. An entry matching none of these leaves re
                // as a freshly constructed RESULT.
                if (allPoll[allPollIndex].Protocol == "ModBusRtu")
                {
                    re = await SerialSend(allPoll[allPollIndex].Com,
                        allPoll[allPollIndex].ComBaud, allPoll[allPollIndex].ComDataBit,
                        allPoll[allPollIndex].ComParity, allPoll[allPollIndex].ComStopBit, "ModBusRtu",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusAscii")
                {
                    re = await SerialSend(allPoll[allPollIndex].Com,
                        allPoll[allPollIndex].ComBaud, allPoll[allPollIndex].ComDataBit,
                        allPoll[allPollIndex].ComParity, allPoll[allPollIndex].ComStopBit, "ModBusAscii",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusTcp/Rtu")
                {
                    re = await TcpSend(allPoll[allPollIndex].Ip, allPoll[allPollIndex].Port, "ModBusTcp/Rtu",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusTcp/Ascii")
                {
                    re = await TcpSend(allPoll[allPollIndex].Ip, allPoll[allPollIndex].Port, "ModBusTcp/Ascii",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusTcp")
                {
                    re = await TcpSend(allPoll[allPollIndex].Ip, allPoll[allPollIndex].Port, "ModBusTcp",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusUdp/Rtu")
                {
                    re = await UdpSend(allPoll[allPollIndex].Ip, allPoll[allPollIndex].Port, "ModBusUdp/Rtu",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusUdp/Ascii")
                {
                    re = await UdpSend(allPoll[allPollIndex].Ip, allPoll[allPollIndex].Port, "ModBusUdp/Ascii",
                        allPoll[allPollIndex].MsgStr);
                }
                else if (allPoll[allPollIndex].Protocol == "ModBusUdp")
                {
                    re = await UdpSend(allPoll[allPollIndex].Ip, allPoll[allPollIndex].Port, "ModBusUdp",
                        allPoll[allPollIndex].MsgStr);
                }


                // A non-empty ShowMsg is shown alone in the result column, and the sent-frame
                // column keeps its old text. Otherwise the sent frame is shown with either the
                // result value or the error text.
                if (re.ShowMsg != "")
                {
                    uiDgvw_Poll.Rows[allPollIndex].Cells[5].Value = re.ShowMsg;
                }
                else if (re.Err == false)
                {

                    uiDgvw_Poll.Rows[allPollIndex].Cells[4].Value = ModBusCon.RemoveSpace(re.Send);
                    uiDgvw_Poll.Rows[allPollIndex].Cells[5].Value = re.ResultValue;



                }
                else
                {
                    uiDgvw_Poll.Rows[allPollIndex].Cells[4].Value = ModBusCon.RemoveSpace(re.Send);
                    uiDgvw_Poll.Rows[allPollIndex].Cells[5].Value = re.Msg;
                }

                // While running, the index advances and wraps, e.g. with 3 entries index 2 goes to
                // 0, and the timer is re-armed. After Stop the index is not advanced, so this tick
                // clears its own marker and restores the four buttons.
                if (allPollRunning)
                {
                    allPollIndex++;
                    if (allPollIndex == allPoll.Count()) allPollIndex = 0;

                    timerPoll.Enabled = true;

                }
                else
                {
                    uiDgvw_Poll.Rows[allPollIndex].Cells[0].Value = "";

                    uiBtn_serialPollStart.Enabled = true;
                    uiBtn_serialPollClear.Enabled = true;
                    uiBtn_serialZoom.Enabled = true;
                    uiBtn_serialPollStop.Enabled = true;
                }

                allPollAfoot = false;
            }
            catch
            {
                // A tick that throws ends polling: the buttons come back as after Stop, and the
                // marker stays on the entry that failed.
                allPollRunning = allPollAfoot = false;
                uiBtn_serialPollStart.Enabled = uiBtn_serialPollClear.Enabled = uiBtn_serialZoom.Enabled = uiBtn_serialPollStop.Enabled = true;
            }
        }

        private void uiBtn_serialPollStart_Click(object sender, EventArgs e)
        {
            if (allPoll.Count() < 1)
            {
                ShowError("轮询队列不能为空!");
            }
            else
            {
                // Start, Clear and Zoom are locked while polling so the queue and layout stay
                // fixed under the tick, while Stop stays enabled.
                uiBtn_serialPollStart.Enabled = false;
                uiBtn_serialPollClear.Enabled = false;
                uiBtn_serialZoom.Enabled = false;

                // Each run starts from the first entry, wherever the previous run stopped.
                allPollIndex = 0;
                allPollRunning = true;

                timerPoll.Enabled = true;


            }

        }

        private void uiBtn_serialPollStop_Click(object sender, EventArgs e)
        {
            if (!allPollRunning) return;

            // Stop is disabled at once, so further clicks during an in-flight send do nothing
            // until the tick re-enables it.
            uiBtn_serialPollStop.Enabled = false;
            allPollRunning = false;

            // With no send in flight, the last finished tick has already advanced the index, so
            // its marker sits on allPollIndex - 1, wrapping to the last row at 0. When a send is
            // in flight, the tick sees allPollRunning false and does this cleanup instead.
            if (allPollAfoot == false)
            {
                timerPoll.Enabled = false;
                if (allPollIndex == 0)
                    uiDgvw_Poll.Rows[allPoll.Count() - 1].Cells[0].Value = "";
                else
                    uiDgvw_Poll.Rows[allPollIndex - 1].Cells[0].Value = "";

                uiBtn_serialPollStart.Enabled = true;
                uiBtn_serialPollClear.Enabled = true;
                uiBtn_serialZoom.Enabled = true;
                uiBtn_serialPollStop.Enabled = true;
            }

        }

        private void uiBtn_serialPollClear_Click(object sender, EventArgs e)
        {
            // List and grid are cleared together to keep their indexes aligned. This button is
            // disabled during polling, so the tick does not index into an emptied list.
            allPoll.Clear();
            uiDgvw_Poll.Rows.Clear();
        }

        private void uiBtn_serialZoom_Click(object sender, EventArgs e)
        {
            // Passes the right panel's current left edge to SerialWidthZoom.
            SerialWidthZoom(uiPanel_right.Left);
        }



        private void button1_Click(object sender, EventArgs e)
        {

        }


        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Application.Exit ends the application's message loops, so closing this form shuts
            // down the whole program, not just this window.
            Application.Exit();
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created parts and is released only on an explicit Dispose
            // call, before the base form disposes its own resources.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
