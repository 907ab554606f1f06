/*
 * Drives BBServer's FormMain as a user would, against the two displays of the shared fixture.
 * Files are dropped on the picture area, a display and an area are picked from the combo boxes,
 * and buttons and menu handlers are invoked. The tests then poll with Until for files in the
 * displays' storage folders and for the status text. xUnit builds a new instance for each test, so
 * each test gets a fresh window, while the displays and their stored files are shared.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using BBServer;
using LibCommon;
using Xunit;
using static BB.Tests.Displays;

namespace BB.Tests
{
    /// <summary>BBServer's main window, run as the program runs it, against two displays.</summary>
    [Collection("displays")]
    public class BBServerTests : IDisposable
    {
        private readonly Displays m_displays;
        private readonly FormMain m_form;

        public BBServerTests(Displays displays)
        {
            m_displays = displays;
            m_form = new FormMain();
            m_form.Show();
        }

        public void Dispose()
        {
            m_form.Close();
        }

        private ComboBox Combo(string name) => Get<ComboBox>(m_form, name);

        private string Status => m_form.ToolStripStatusLabelInfo.Text;

        /// <summary>Picks a display and one of its areas from the lists, once discovery has read the display.</summary>
        private void Target(IPAddress display, string area)
        {
            // Discovery is asked to read the display, and the address is selected only once it
            // appears in the list. The area is set after the address because the area list follows
            // the selected display.
            LibComms.Comms.CommsScreenDiscoveryService.RefreshScreen(display);
            Until(() => Combo("comboBoxIPAddress").Items.Contains(display.ToString()), "the display's areas");
            Combo("comboBoxIPAddress").SelectedItem = display.ToString();
            Combo("comboBoxName").SelectedItem = area;
        }

        [Fact]
        public void Scan_FindsBothDisplays_AndListsTheirAreas()
        {
            // The shared client list is emptied so that a count of two means this scan found both
            // displays.
            BBClientInfo.AllClients.Clear();
            // This is the Windows Forms timer, which ticks on the UI thread while the scan click
            // is still running. Every 200 ms it looks for the DiscoveryRunner window, presses
            // Start while Start is enabled, and closes the window once the output reports the task
            // completed.
            var timer = new Timer { Interval = 200 };
            timer.Tick += (s, e) =>
            {
                DiscoveryRunner runner = Application.OpenForms.OfType<DiscoveryRunner>().FirstOrDefault();
                if (runner == null) return;
                Button start = Get<Button>(runner, "buttonStart");
                if (start.Enabled) start.PerformClick();
                else if (Get<RichTextBox>(runner, "richTextBoxOutStream").Text.Contains("Task Completed")) runner.Close();
            };
            timer.Start();
            Get<Button>(m_form, "buttonScan").PerformClick();
            timer.Dispose();

            // Discovery is given 30 s instead of the default wait.
            Until(() => Combo("comboBoxIPAddress").Items.Count == 2, "both displays in the list", 30000);
            Combo("comboBoxIPAddress").SelectedItem = "127.0.0.2";
            Assert.Equal(new[] { "News", "Ads" }, Combo("comboBoxName").Items.Cast<string>());
            Combo("comboBoxName").SelectedItem = "Ads";
            // The form writes the Ads rectangle 640,0,640,360 as X:640 Y:0 and W:640 H:360.
            Assert.Equal("X:640 Y:0", Get<Label>(m_form, "labelLocation").Text);
            Assert.Equal("W:640 H:360", Get<Label>(m_form, "labelSize").Text);
            Combo("comboBoxIPAddress").SelectedItem = "127.0.0.3";
            Assert.Equal(new[] { "News" }, Combo("comboBoxName").Items.Cast<string>());
        }

        [Fact]
        public void DroppedImage_UploadNow_ThenClearItem()
        {
            string picture = m_displays.Picture("drop.png", Color.Teal);
            Drop(m_form, picture);
            Assert.Equal(Color.Teal.ToArgb(), ((Bitmap)m_form.CurrentImage).GetPixel(2, 2).ToArgb());

            Target(Lobby, "News");
            Get<Button>(m_form, "buttonUpload").PerformClick();
            string stored = m_displays.Stored(Lobby, "News", "drop.png");
            // Waits for both the identical stored bytes and the completion status, in whichever
            // order they arrive.
            Until(() => SameFile(stored, picture) && Status == "Transfer completed.", "the upload");

            Get<Button>(m_form, "buttonClearScreen").PerformClick();
            Until(() => !File.Exists(stored) && Status == "Success clearing media", "the clear");
        }

        [Fact]
        public void UploadOnChange_ResendsTheFileWhenItChanges()
        {
            string picture = m_displays.Picture("watched.png", Color.Red);
            Target(Hall, "News");
            // The target and the watch option are set before the drop, so the drop itself sends
            // the first copy without the Upload button.
            Get<CheckBox>(m_form, "checkBoxUploadOnChange").Checked = true;
            Drop(m_form, picture);
            string stored = m_displays.Stored(Hall, "News", "watched.png");
            Until(() => SameFile(stored, picture), "the first upload");

            // Waits more than a second before rewriting the file in blue at the same path.
            System.Threading.Thread.Sleep(1100);
            m_displays.Picture("watched.png", Color.Blue);
            // picture is the same path as the rewritten file, so this now compares the stored copy
            // with the blue content. The shown image must have followed too.
            Until(() => SameFile(stored, picture), "the upload of the changed file");
            Assert.Equal(Color.Blue.ToArgb(), ((Bitmap)m_form.CurrentImage).GetPixel(2, 2).ToArgb());
        }

        [Fact]
        public void Video_ShowsAFrameAndUploadsTheVideo()
        {
            string video = m_displays.Video("clip.mp4");
            Drop(m_form, video);
            Assert.Equal(new Size(160, 120), m_form.CurrentImage.Size);

            Target(Lobby, "Ads");
            Get<Button>(m_form, "buttonUpload").PerformClick();
            Until(() => SameFile(m_displays.Stored(Lobby, "Ads", "clip.mp4"), video), "the video upload");
        }

        [Fact]
        public void Pdf_FirstPageBecomesTheImageUploaded()
        {
            Drop(m_form, m_displays.Pdf("doc.pdf"));
            Bitmap page = (Bitmap)m_form.CurrentImage;
            Assert.Equal(Color.White.ToArgb(), page.GetPixel(5, 5).ToArgb());
            // The page is 200x100 with red over 50..150 by 25..75, so its centre is red at any
            // uniform scale and a point near the corner is white.
            Assert.Equal(Color.Red.ToArgb(), page.GetPixel(page.Width / 2, page.Height / 2).ToArgb());

            Target(Lobby, "Ads");
            Get<Button>(m_form, "buttonUpload").PerformClick();
            // A rendered page is uploaded as image.png, not under the PDF's name, and at the size
            // of the page shown.
            string stored = m_displays.Stored(Lobby, "Ads", "image.png");
            Until(() => File.Exists(stored) && Status == "Transfer completed.", "the page upload");
            using (var uploaded = new Bitmap(stored))
                Assert.Equal(page.Size, uploaded.Size);
        }

        [Fact]
        public void TextWritten_IsUploadedAsItsSnapshot()
        {
            // The menu handler is called directly, with a null sender, to open the text editor;
            // the text is later sent as an image.png snapshot of the editor's size.
            Call(m_form, "textToolStripMenuItem_Click", null, EventArgs.Empty);
            var editor = Get<ExtendedEditorControl.AdvancedTextEditor>(m_form, "m_textEditor");
            editor.Text = "Meeting at 3pm";

            Target(Hall, "News");
            Get<Button>(m_form, "buttonUpload").PerformClick();
            string stored = m_displays.Stored(Hall, "News", "image.png");
            Until(() => File.Exists(stored) && Status == "Transfer completed.", "the text upload");
            using (var snapshot = new Bitmap(stored))
            {
                Assert.Equal(editor.Size, snapshot.Size);
                // Counts dark pixels in the top 40 rows: index i maps to column i % Width and row
                // i / Width, so i runs over Width * 40 pixels.
                int dark = Enumerable.Range(0, snapshot.Width * 40).Count(i => snapshot.GetPixel(i % snapshot.Width, i / snapshot.Width).GetBrightness() < 0.3);
                Assert.True(dark > 50, "no text in the snapshot");
            }
        }

        [Fact]
        public void ScreenAndArea_AreCapturedFromTheScreen()
        {
            Rectangle bounds = Screen.PrimaryScreen.Bounds;
            // A borderless lime form of 200x150 sits 250 px from the right and 200 px from the
            // bottom of the primary screen. Refresh paints it before any capture.
            var place = new Rectangle(bounds.Width - 250, bounds.Height - 200, 200, 150);
            using (var marker = new Form { BackColor = Color.Lime, FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.Manual, Bounds = place })
            {
                marker.Show();
                marker.Refresh();

                Call(m_form, "MenuItemScreen_Click", null, EventArgs.Empty);
                Bitmap screen = (Bitmap)m_form.CurrentImage;
                Assert.Equal(bounds.Size, screen.Size);
                // The marker centre, place plus 100,75, must show lime in the full-screen capture.
                Assert.Equal(Color.Lime.ToArgb(), screen.GetPixel(place.X + 100, place.Y + 75).ToArgb());

                Call(m_form, "MenuItemArea_Click", null, EventArgs.Empty);
                Assert.False(m_form.Visible);
                Form selection = Application.OpenForms.Cast<Form>().Single(f => f.GetType().Name == "FormSelection");
                Call(selection, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, place.X + 50, place.Y + 20, 0));
                // Dragging from place + (50,20) to place + (150,100) selects 100x80. Its pixel
                // 50,40 is screen point place + (100,60), inside the marker.
                Call(selection, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, place.X + 150, place.Y + 100, 0));
                Assert.True(m_form.Visible);
                Bitmap area = (Bitmap)m_form.CurrentImage;
                Assert.Equal(new Size(100, 80), area.Size);
                Assert.Equal(Color.Lime.ToArgb(), area.GetPixel(50, 40).ToArgb());
                using (var saved = new Bitmap(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "image.png")))
                    Assert.Equal(area.Size, saved.Size);
            }
        }

        [Fact]
        public void FileRules_OneSupportedFileAtATime()
        {
            string picture = m_displays.Picture("one.png", Color.Olive);
            // Each refused drop shows a message box, which Message closes and returns. The drops
            // are two files at once, a .txt file, a .pdf whose content is not PDF, and a path that
            // Media names but never creates.
            Assert.Equal("Only one file can be dragged and handled at a time", Message(() => Drop(m_form, picture, picture)));
            string text = m_displays.Media("notes.txt");
            File.WriteAllText(text, "not media");
            Assert.Equal("File extension \".txt\" is not supported at this time.", Message(() => Drop(m_form, text)));
            string notPdf = m_displays.Media("broken.pdf");
            File.WriteAllText(notPdf, "not a pdf");
            Assert.Contains("Not a valid PDF file", Message(() => Drop(m_form, notPdf)));
            Assert.Contains("is unaccessibe", Message(() => Drop(m_form, m_displays.Media("gone.png"))));
            Assert.False(Get<Button>(m_form, "buttonUpload").Enabled);
        }

        [Fact]
        public void TargetRules_ADisplayAndAnAreaMustBeChosen()
        {
            Drop(m_form, m_displays.Picture("kept.png", Color.Navy));
            Get<Button>(m_form, "buttonUpload").PerformClick();
            // Uploading with no display or area chosen marks both lists pink.
            Assert.Equal(Color.LightPink, Combo("comboBoxIPAddress").BackColor);
            Assert.Equal(Color.LightPink, Combo("comboBoxName").BackColor);

            Target(Hall, "News");
            Get<Button>(m_form, "buttonUpload").PerformClick();
            // Once both are chosen, the next upload restores the window colour and sends the file.
            Assert.Equal(SystemColors.Window, Combo("comboBoxIPAddress").BackColor);
            Assert.Equal(SystemColors.Window, Combo("comboBoxName").BackColor);
            Until(() => File.Exists(m_displays.Stored(Hall, "News", "kept.png")), "the upload");
        }
    }
}
