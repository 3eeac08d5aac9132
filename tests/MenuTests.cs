/*
 * Drives the menu and label handlers of Form1 through Ui.Run. It covers the update check against
 * the local update server that Peers starts, the about, support and link items, and the CRC and
 * version labels. Download and link pages are replaced by small shell scripts made by Page, so
 * opening one shows up as a marker file appearing beside it.
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace calraDor.Tests
{
    public class MenuTests
    {
        /// <summary>A script standing in for the download page: opening it leaves a file behind.</summary>
        static string Page(string name)
        {
            var page = Path.Combine(Peers.Dir, name);
            File.WriteAllText(page, "#!/bin/sh\ntouch \"$0.opened\"\n");
            // A marker left by an earlier run of the same script would make the page look opened
            // already, so it is removed before anything is clicked.
            File.Delete(page + ".opened");
            // The script can only run as a program once its execute bit is set. WaitForExit makes
            // sure chmod has finished before the script is used.
            System.Diagnostics.Process.Start("chmod", "+x " + page).WaitForExit();
            return page;
        }

        /// <summary>
        /// ver.txt is the copy of stubs/update/ver.txt that Peers serves and gives the up-to-date
        /// message. new.txt holds 2.1.0, which gives the new-version question. The page is opened
        /// only when that question is answered OK; the short 500 ms wait on the other rows only has
        /// to show that no marker appears.
        /// </summary>
        [Theory]
        [InlineData("ver.txt", DialogResult.OK, "提示:当前已经是最新版本!", false)]
        [InlineData("new.txt", DialogResult.Cancel, "发现新版本:发现新版本 2.1.0 是否打开下载页面?", false)]
        [InlineData("new.txt", DialogResult.OK, "发现新版本:发现新版本 2.1.0 是否打开下载页面?", true)]
        public void UpdateCheckComparesTheServedVersion(string file, DialogResult answer, string seen, bool opened)
        {
            Ui.Run(f =>
            {
                var page = Page("update.sh");
                // http_ver and http_url are private fields of the form, pointed here at the served
                // version file and at the local script.
                Ui.SetField(f, "http_ver", Peers.UpdateUrl + file);
                Ui.SetField(f, "http_url", page);
                Ui.OnDialog = d => d.DialogResult = answer;
                f.C<ToolStripMenuItem>("ToolStripMenuItem_up").PerformClick();
                Assert.Equal(new[] { seen }, Ui.Seen);
                Assert.Equal(opened, Ui.Pump(() => File.Exists(page + ".opened"), opened ? 5000 : 500));
            });
        }

        [Fact]
        public void UpdateCheckWithTheServerDownReportsTheError()
        {
            Ui.Run(f =>
            {
                // Nothing in Peers listens on port 15049 (its ports are 15020–15022, 15030–15032
                // and 15040), so the request fails and the error dialog is the only one seen.
                Ui.SetField(f, "http_ver", "http://127.0.0.1:15049/ver.txt");
                f.C<ToolStripMenuItem>("ToolStripMenuItem_up").PerformClick();
                Assert.Equal(new[] { "错误:获取版本信息错误!" }, Ui.Seen);
            });
        }

        [Fact]
        public void AboutSupportAndLinkItemsOpenTheirDialogsAndThePage()
        {
            Ui.Run(f =>
            {
                f.C<ToolStripMenuItem>("ToolStripMenuItem_about").PerformClick();
                f.C<ToolStripMenuItem>("ToolStripMenuItem_buy").PerformClick();
                // Both items only show a dialog, and their two entries come in click order.
                Assert.Equal(new[] { "关于:ModBus 主站调试助手，支持串口、TCP、UDP", "支持作者:感谢您的支持!" }, Ui.Seen);
                var page = Page("link.sh");
                Ui.SetField(f, "http_url", page);
                f.C<ToolStripMenuItem>("ToolStripMenuItem_link").PerformClick();
                Assert.True(Ui.Pump(() => File.Exists(page + ".opened")));
            });
        }

        [Fact]
        public void CrcLabelHidesForPlainTcpAndUdpAndVersionLabelHandlersRun()
        {
            Ui.Run(f =>
            {
                foreach (var tab in new[] { "tcp", "udp" })
                {
                    // Index 1 is the TCP tab and 2 the UDP tab. The plain TCP or UDP framing hides
                    // the CRC label, and choosing the ASCII framing shows it again.
                    f.C<TabControl>("uiTabControl1").SelectedIndex = tab == "tcp" ? 1 : 2;
                    f.C<RadioButton>($"uiRbn_{tab}").Checked = true;
                    Assert.False(f.C<Control>($"uiLbl_{tab}Crc").Visible);
                    f.C<RadioButton>($"uiRbn_{tab}Ascii").Checked = true;
                    Assert.True(f.C<Control>($"uiLbl_{tab}Crc").Visible);
                }
                var ver = f.C<Label>("uiLbl_ver");
                Assert.Equal("程序版本:2.0.20221020b", ver.Text);
                // OnClick and OnMouseDown are protected on Control, so reflection raises them as a
                // real click would. The click on the version label leaves the TCP result box
                // empty.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ver, new object[] { System.EventArgs.Empty });
                Assert.Equal("", f.Text("uiRtbx_tcpResultValue"));
                // A left press at (7, 3) is stored negated in the private CPoint field, as (-7,
                // -3).
                typeof(Control).GetMethod("OnMouseDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(ver, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 7, 3, 0) });
                Assert.Equal(new System.Drawing.Point(-7, -3), Ui.Field(f, "CPoint"));
            });
        }
    }
}
