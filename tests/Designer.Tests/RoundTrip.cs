using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Designer.Text;
using Designer.UserControls;
using LibUtils;
using Xunit;

namespace Designer.Tests
{
    // A control placed from the toolbox (or opened from a design), edited through its own properties panel as the
    // user does, saved and opened again.
    public sealed class RoundTrip : IDisposable
    {
        public readonly Files Files = new Files();
        public DesignerHost Host;
        public Control Control;
        private readonly string m_design;

        public RoundTrip(string toolboxButton)
        {
            m_design = Files.Path("design.xml");
            Host = new DesignerHost(null);
            Control = Host.Place(toolboxButton, 20, 20);
        }

        // Opens a design written by hand (for controls without a toolbox button).
        public RoundTrip(Func<Files, string> design)
        {
            m_design = Files.Path("design.xml");
            // The hand-written controls go inside a design root with a fixed 800 by 600 canvas.
            // The fragment is built from Files so it can name files in the test's own folder.
            File.WriteAllText(m_design, "<?xml version=\"1.0\" encoding=\"utf-8\"?><design width=\"800\" height=\"600\" revision=\"5\">" + design(Files) + "</design>");
            Open();
        }

        // The panel the designer shows for the control.
        public Control Props
        {
            // This is read from Control on every call, so after Reload it is the loaded control's
            // panel, not the placed one's.
            get { return ((IStreamable)Control).GetPropsControl(); }
        }

        public T Get<T>(string field)
        {
            return DesignerHost.Get<T>(Props, field);
        }

        public void Set(string textBox, string text)
        {
            Get<TextBox>(textBox).Text = text;
        }

        public void Set(string numericUpDown, int value)
        {
            Get<NumericUpDown>(numericUpDown).Value = value;
        }

        public void Check(string checkBoxOrRadio, bool value = true)
        {
            var box = Get<ButtonBase>(checkBoxOrRadio);
            // Any ButtonBase that is not a CheckBox is cast to RadioButton, so any other kind of
            // button throws InvalidCastException.
            if (box is CheckBox)
                ((CheckBox)box).Checked = value;
            else
                ((RadioButton)box).Checked = value;
        }

        public void Pick(string comboBox, string item)
        {
            Get<ComboBox>(comboBox).SelectedItem = item;
        }

        // Presses a button of the panel; a file dialog it opens is answered with the file.
        public void Click(string handler, string file = null)
        {
            // FileName is set even when null, so a file given to an earlier click never answers a
            // later dialog.
            Host.FileName = file;
            DesignerHost.Click(Props, handler);
        }

        public void TextSize(int size)
        {
            // The size spinner lives inside the nested TextDescriptorEx control, so it is looked
            // up there and not on Props directly.
            DesignerHost.Get<NumericUpDown>(Get<TextDescriptorEx>("textDescriptorEx"), "numericUpDownSize").Value = size;
        }

        // Saves the design: what the designer said ("" when it saved).
        public string Save()
        {
            // Every save goes to the same design file, so Reload opens exactly what was just
            // saved.
            Host.FileName = m_design;
            Host.Click("buttonSave_Click");
            return Host.Said();
        }

        // The save is refused with the validation message, and the control is marked with its own message.
        public void Refused(string mark)
        {
            Assert.StartsWith("Validation found errors", Save());
            Assert.False(LibCommon.Interop.IsDesignFileSaved);
            var errors = DesignerHost.Get<ErrrHandler>(Control, "ErrHandler");
            Assert.True(errors.HasErrors);
            Assert.Equal(mark, DesignerHost.Get<ToolTip>(errors, "m_toolTip").GetToolTip(Control));
        }

        // Saves, and opens the design again: Control is the loaded one.
        public void Reload()
        {
            // Open replaces Host, so the old host is disposed first; otherwise nothing would
            // dispose it.
            Assert.Equal("", Save());
            Host.Dispose();
            Open();
        }

        private void Open()
        {
            Host = new DesignerHost(m_design);
            Assert.True(Host.Designer.FileLoadedOk);
            // The loaded control is taken as the first on the canvas, which holds only when the
            // design has one control.
            Control = Host.Designer.TheCanvasPanel.Controls[0];
        }

        // A real six seconds video (the designer shows the frame at 5 s), made by ffmpeg.
        public string Video()
        {
            string path = Files.Path("clip.mp4");
            // -nostdin keeps ffmpeg off the test's standard input; d=6 gives the six seconds.
            using (var p = Process.Start(new ProcessStartInfo("ffmpeg", "-nostdin -loglevel error -f lavfi -i color=c=blue:s=32x24:d=6 -pix_fmt yuv420p \"" + path + "\"") { UseShellExecute = false }))
                p.WaitForExit();
            return path;
        }

        // Whether the control, drawn as the canvas draws it, shows the colour.
        public static bool Shows(Control c, Color color)
        {
            // A control of zero width or height throws ArgumentException here, because a Bitmap
            // cannot be empty.
            using (var bmp = new Bitmap(c.Width, c.Height))
            {
                c.DrawToBitmap(bmp, new Rectangle(0, 0, c.Width, c.Height));
                for (int x = 0; x < bmp.Width; x++)
                    for (int y = 0; y < bmp.Height; y++)
                        if (bmp.GetPixel(x, y).ToArgb() == color.ToArgb())
                            return true;
            }
            return false;
        }

        public void Dispose()
        {
            Host.Dispose();
            Files.Dispose();
        }
    }
}
