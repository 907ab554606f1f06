namespace Installer.Apk
{
    /// <summary>The one controller of the Android tools of this program (adb and aapt).</summary>
    public sealed class AndroidController
    {
        /// <summary>
        /// Built once, on first use of the class. The private constructor keeps it the only
        /// instance.
        /// </summary>
        private static readonly AndroidController instance = new AndroidController();

        public static AndroidController Instance
        {
            get { return instance; }
        }

        private AndroidController()
        {
        }
    }
}
