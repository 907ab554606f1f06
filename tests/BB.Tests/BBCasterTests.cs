/*
 * Runs ControlBBServer in a form beside a grid of the two displays, with BB comms started on a
 * host proxy that drops every report. Each grid row carries a DisplayDescriptor built from
 * settings read from its display, and selection changes are passed to the control by hand. The
 * test then checks the merged area list, uploads a dropped picture to both displays and clears
 * them. Last, it checks the message shown when no selected display is available.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using System.Windows.Forms;
using BBCaster;
using LibCommon;
using LibComms;
using Xunit;
using static BB.Tests.Displays;

namespace BB.Tests
{
    /// <summary>The BB part as the Controller hosts it: ControlBBServer beside a grid of the displays.</summary>
    [Collection("displays")]
    public class BBCasterTests
    {
        private readonly Displays m_displays;

        public BBCasterTests(Displays displays)
        {
            m_displays = displays;
        }

        /// <summary>A host window that takes no notice of what the comms report.</summary>
        private class QuietHost : RealProxy
        {
            public QuietHost() : base(typeof(IUISync)) { }

            /// <summary>
            /// Every call through the proxy returns a null return value with no out arguments, so
            /// whatever the comms report to the host is accepted and dropped.
            /// </summary>
            public override IMessage Invoke(IMessage msg) => new ReturnMessage(null, null, 0, null, (IMethodCallMessage)msg);
        }

        /// <summary>
        /// Reads the display's settings through comms, blocking up to 10 s on the event the
        /// callback sets. It then adds a grid row of name and address whose tag marks the display
        /// available with those settings.
        /// </summary>
        private static DataGridViewRow Row(DataGridView grid, IPAddress address, string name)
        {
            DisplaySettings settings = null;
            using (var read = new ManualResetEvent(false))
            {
                Comms.CommsScreenConfigurationService.ReadDisplaySettings(address, s => { settings = s; read.Set(); });
                Assert.True(read.WaitOne(10000), "no display settings from " + address);
            }
            DataGridViewRow row = grid.Rows[grid.Rows.Add(name, address.ToString())];
            row.Tag = new DisplayDescriptor(address, name) { Availability = true, MDisplaySettings = settings };
            return row;
        }

        [Fact]
        public void HostedControl_UploadsToAndClearsTheSelectedDisplays()
        {
            var host = (IUISync)new QuietHost().GetTransparentProxy();
            // Comms start with the quiet host before Row reads any settings, and they are stopped
            // after the form is gone.
            Comms.StartBBComms(host);
            using (var form = new Form { Size = new Size(1000, 800) })
            {
                var grid = new DataGridView { Dock = DockStyle.Top, Height = 150, ColumnCount = 2, AllowUserToAddRows = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect };
                form.Controls.Add(grid);
                form.Show();
                DataGridViewRow lobby = Row(grid, Lobby, "Lobby"), hall = Row(grid, Hall, "Hall");
                var control = new ControlBBServer(grid, Comms.CommsBBCommsService, host) { Top = 150 };
                form.Controls.Add(control);

                lobby.Selected = hall.Selected = true;
                ((ControllerEventHandler)control).OnSelectionChanged(lobby);
                ((ControllerEventHandler)control).OnSelectionChanged(hall);
                ComboBox names = Get<ComboBox>(control, "comboBoxName");
                // Lobby has News and Ads and Hall has News, so the two selected displays give two
                // distinct area names.
                Until(() => names.Items.Count == 2, "the areas of both displays");
                Assert.Equal(new[] { "News", "Ads" }, names.Items.Cast<string>());
                names.SelectedItem = "Ads";
                // Lobby's layout puts Ads at 640,0 with a size of 640x360.
                Assert.Equal("640,0", Get<Label>(control, "labelLocation").Text);
                Assert.Equal("640,360", Get<Label>(control, "labelSize").Text);
                names.SelectedItem = "News";

                string picture = m_displays.Picture("hosted.png", Color.Maroon);
                Drop(control, picture);
                // Pixel 2,2 lies above the picture's white band, so it carries the dropped colour.
                Assert.Equal(Color.Maroon.ToArgb(), ((Bitmap)control.CurrentImage).GetPixel(2, 2).ToArgb());
                Get<Button>(control, "buttonUpload").PerformClick();
                string[] stored = { m_displays.Stored(Lobby, "News", "hosted.png"), m_displays.Stored(Hall, "News", "hosted.png") };
                Until(() => stored.All(f => SameFile(f, picture)), "the upload to both displays");

                Get<Button>(control, "buttonClearScreen").PerformClick();
                Until(() => !stored.Any(File.Exists), "the clear on both displays");

                // With Hall no longer selected and Lobby marked unavailable, no target remains for
                // the upload.
                hall.Selected = false;
                ((DisplayDescriptor)lobby.Tag).Availability = false;
                Get<Button>(control, "buttonUpload").PerformClick();
                Assert.Equal("No display available.", Get<Label>(control, "labelFileInfo").Text);
            }
            Comms.StopBBComms();
        }
    }
}
