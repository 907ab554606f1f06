/*
 * Keeps width, height and revision as text and parses them on demand. Each get…Int returns 0 when
 * the text is not a whole number, so GetSize, RevisionByte and the version text then use 0.
 * ToShortString joins the size, the version from OneDroid.DroidVersion, the app version when there
 * is one, and a multipage mark.
 */
using System.Drawing;

namespace LibUtils
{
    /// <summary>What a design says of the display it is made for: size, revision, orientation and pages.</summary>
    public class DisplayInfo
    {
        public string Width { get; set; } = "";
        public string Height { get; set; } = "";
        public string Revision { get; set; } = "";
        public string AppVersion { get; set; } = "";
        public bool Flipped { get; set; }
        public bool IsMultiPage { get; set; }

        public DisplayInfo()
        {
        }

        /// <summary>
        /// The numbers are stored with ToString, so parsing them back gives the same values.
        /// </summary>
        public DisplayInfo(Size size, int revision)
        {
            Width = size.Width.ToString();
            Height = size.Height.ToString();
            Revision = revision.ToString();
        }

        /// <summary>
        /// The cast keeps only the low 8 bits, so a revision of 300 gives 44.
        /// </summary>
        public byte RevisionByte { get { return (byte)getRevisionInt(); } }

        public int getWidthInt()
        {
            int.TryParse(Width, out int width);
            return width;
        }

        public int getHeightInt()
        {
            int.TryParse(Height, out int height);
            return height;
        }

        public int getRevisionInt()
        {
            int.TryParse(Revision, out int revision);
            return revision;
        }

        public Size GetSize()
        {
            return new Size(getWidthInt(), getHeightInt());
        }

        public string DroidVersion()
        {
            return OneDroid.DroidVersion(getRevisionInt());
        }

        public string ToShortString()
        {
            // For example, Width "1920", Height "540" and AppVersion "3" give "1920 X 540  ", then
            // the version text, then "  v3".
            string text = Width + " X " + Height + "  " + DroidVersion();
            if (AppVersion.Length > 0)
            {
                text += "  v" + AppVersion;
            }
            return IsMultiPage ? text + "  (multipage)" : text;
        }
    }
}
