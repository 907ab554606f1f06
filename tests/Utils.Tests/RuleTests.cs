/*
 * Checks small helpers that guard input and reachability. These cover size and IPv4 parsing,
 * telling URLs from local paths, a TCP port probe, and the themed and auto-closing message boxes.
 * ThemedMessageBox.Show blocks in a modal loop, so a WinForms timer ticking inside that loop finds
 * the open box, records its title and message, and clicks its No button.
 */
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using LibUtils;
using NetUtils;
using Xunit;

namespace Utils.Tests
{
    public class RuleTests
    {
        [Theory]
        [InlineData("1920", "1080", true)]
        [InlineData("1920", "", false)]
        [InlineData("0", "1080", false)]
        [InlineData("wide", "1080", false)]
        public void SizeFromString_AcceptsOnlyTwoPositiveNumbers(string width, string height, bool ok)
        {
            // Starting from 7x7 lets the test see that a rejected pair leaves the ref size
            // untouched instead of zeroing it.
            Size size = new Size(7, 7);
            Assert.Equal(ok, OneDroid.SizeFromString(width, height, ref size));
            Assert.Equal(ok ? new Size(1920, 1080) : new Size(7, 7), size);
        }

        [Theory]
        [InlineData("192.168.1.10", true)]
        [InlineData("0.0.0.0", true)]
        [InlineData("256.1.1.1", false)]
        [InlineData("10.0.0", false)]
        [InlineData("10.0.0.1.5", false)]
        [InlineData("10.0.0.x", false)]
        [InlineData("10.0.0.-1", false)]
        [InlineData("", false)]
        [InlineData(null, false)]
        public void IsIPValid_WantsFourNumbersUpTo255(string address, bool valid)
        {
            // A valid address needs exactly four dot-separated parts, each made only of digits and
            // in the range 0 to 255; null and the empty string are refused.
            Assert.Equal(valid, ProcUtil.IsIPValid(address));
        }

        [Theory]
        [InlineData("http://127.0.0.1/app.apk", true)]
        [InlineData("/home/user/app.apk", false)]
        [InlineData(@"C:\apks\app.apk", false)]
        [InlineData("app.apk", false)]
        public void PathIsUrl_TellsUrlsFromLocalPaths(string path, bool url)
        {
            // Only the http form counts as a URL; a Unix path, a Windows drive path and a bare
            // file name all count as local.
            Assert.Equal(url, LibUtils.Utils.PathIsUrl(path));
        }

        [Fact]
        public void PortPing_FindsAListeningPortAndNotAClosedOne()
        {
            // Port 0 lets the OS pick a free port, which LocalEndpoint reports, so the first probe
            // hits a port known to be listening. After Stop, the same port refuses the connection
            // within the 500 ms timeout.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int open = ((IPEndPoint)listener.LocalEndpoint).Port;
            Assert.True(new PingUtilHost(IPAddress.Loopback, 500, open).PortPing());
            listener.Stop();
            Assert.False(new PingUtilHost(IPAddress.Loopback, 500, open).PortPing());
        }

        [Fact]
        public void ThemedMessageBox_ReturnsTheButtonPressed_AndAutoClosingOneClosesItself()
        {
            string seen = null;
            // Show does not return until the box closes, so the button has to be pressed from a
            // tick that runs inside its modal loop.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += (s, e) =>
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ThemedMessageBox box)
                    {
                        // The timer is stopped before acting so that a later tick cannot click a
                        // second box.
                        timer.Stop();
                        seen = box.Text + "|" + box.Message;
                        // The No button is looked for among the children of the box's last child
                        // control.
                        foreach (Control c in box.Controls[box.Controls.Count - 1].Controls)
                        {
                            if (c is Button b && b.DialogResult == DialogResult.No)
                            {
                                b.PerformClick();
                            }
                        }
                        return;
                    }
                }
            };
            timer.Start();
            Assert.Equal(DialogResult.No, ThemedMessageBox.Show("Delete it?", "Warning", MessageBoxButtons.YesNo, MessageBoxIcon.Question));
            Assert.Equal("Warning|Delete it?", seen);

            var watch = System.Diagnostics.Stopwatch.StartNew();
            AutoClosingMessageBox.Show(null, "Saved", "INFO", 500);
            // Show returns only after the 500 ms auto-close, and the 400 ms lower bound leaves
            // room for timer slack.
            Assert.InRange(watch.ElapsedMilliseconds, 400, 10000);
        }
    }
}
