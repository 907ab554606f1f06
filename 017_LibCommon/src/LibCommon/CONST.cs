using System.Drawing;
using System.Windows.Forms;

namespace LibCommon
{
    /// <summary>Values shared by the parts: file kinds, the suite's colour, and the audio output the Controller sets.</summary>
    public static class CONST
    {
        public static readonly Color FormBackground = Color.FromArgb(210, 200, 200);

        public static string FolderDesigns { get { return Interop.DirectoryForDesigns(); } }
        public const string DroidFileExtension = ".xml";
        public const string PlayFileExtension = ".odp";
        public const string DroidFileFilter = "1Droid Designs (*.xml;*.odp)|*.xml;*.odp|All files (*.*)|*.*";
        public const string ZipFileFilter = "Zip Files (*.zip)|*.zip";

        // a stretched (bar) display reports the full panel height while its designs are made at the shown height
        public const int STRETCH_HEIGHT_SCREEN = 1080;
        public const int STRETCH_HEIGHT_CONFIG = 540;

        // set by the Controller at start: the hosted parts place and size themselves by it
        public static Control CheckPoint;

        // audio intercom output, copied from the Controller's settings
        public static string AudioIpAddressOut = "";
        public static int AudioPortOut;
        public static string SelectedCodec = "";
        public static string SelectedInputDevice = "";
    }
}
