/*
 * Opens Form1 through Ui.Run and checks the serial tab's port list and its default baud, data
 * bits, parity and stop bits, then closes the form while a second window is open.
 */
using System.IO.Ports;
using System.Windows.Forms;
using Xunit;

namespace calraDor.Tests
{
    public class StartTests
    {
        [Fact]
        public void MainWindowOpensWithTheSerialDefaultsAndCloses()
        {
            Ui.Run(f =>
            {
                Assert.True(f.Visible);
                Assert.NotNull(f.C<ComboBox>("uiCbx_serialPort").DataSource);
                Assert.Equal(9600, f.C<ComboBox>("uiCbx_serialBaud").SelectedItem);
                Assert.Equal(8, f.C<ComboBox>("uiCbx_serialDatabit").SelectedItem);
                Assert.Equal("无校验", f.C<ComboBox>("uiCbx_serialParity").SelectedItem);
                Assert.Equal(StopBits.One, f.C<ComboBox>("uiCbx_serialStopbit").SelectedItem);
                // Closing the main window ends the program: every other window closes with it.
                var other = new Form();
                other.Show();
                f.Close();
                // Waits up to five seconds for both forms to be disposed, even though the second
                // form is never closed directly.
                Assert.True(Ui.Pump(() => f.IsDisposed && other.IsDisposed));
            });
        }
    }
}
