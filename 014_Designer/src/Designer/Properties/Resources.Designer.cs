namespace Designer.Properties
{
    using System.Drawing;

    // Strongly typed access to Resources.resx (the images of the designer).
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new global::System.Resources.ResourceManager("Designer.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static Bitmap Get(string name)
        {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap BBoard { get { return Get("BBoard"); } }
        internal static Bitmap EV_SlideShow { get { return Get("EV_SlideShow"); } }
        internal static Bitmap EV_SpeakerGrey { get { return Get("EV_SpeakerGrey"); } }
        internal static Bitmap EV_image { get { return Get("EV_image"); } }
        internal static Bitmap EV_video { get { return Get("EV_video"); } }
        internal static Bitmap VideoOn { get { return Get("VideoOn"); } }
        internal static Bitmap VideoSlice { get { return Get("VideoSlice"); } }
        internal static Bitmap _16AddFile { get { return Get("_16AddFile"); } }
        internal static Bitmap _16Cancel { get { return Get("_16Cancel"); } }
        internal static Bitmap _16RemoveFiles { get { return Get("_16RemoveFiles"); } }
        internal static Bitmap _16_clearAll { get { return Get("_16_clearAll"); } }
        internal static Bitmap _16play { get { return Get("_16play"); } }
        internal static Bitmap _16removeFile { get { return Get("_16removeFile"); } }
        internal static Bitmap _20_Brush { get { return Get("_20_Brush"); } }
        internal static Bitmap _20_Uninstallj { get { return Get("_20_Uninstallj"); } }
        internal static Bitmap _20_color_picker { get { return Get("_20_color_picker"); } }
        internal static Bitmap _300Netw { get { return Get("_300Netw"); } }
        internal static Bitmap _300StreamIn { get { return Get("_300StreamIn"); } }
        internal static Bitmap april_14_calendarblue { get { return Get("april_14_calendarblue"); } }
        internal static Bitmap aws16 { get { return Get("aws16"); } }
        internal static Bitmap bkg { get { return Get("bkg"); } }
        internal static Bitmap black { get { return Get("black"); } }
        internal static Bitmap blue { get { return Get("blue"); } }
        internal static Bitmap bubble { get { return Get("bubble"); } }
        internal static Bitmap clockWhite { get { return Get("clockWhite"); } }
        internal static Bitmap clone24 { get { return Get("clone24"); } }
        internal static Bitmap deleteRed { get { return Get("deleteRed"); } }
        internal static Bitmap earth_globe { get { return Get("earth_globe"); } }
        internal static Bitmap emboss { get { return Get("emboss"); } }
        internal static Bitmap flat { get { return Get("flat"); } }
        internal static Bitmap hard_drive { get { return Get("hard_drive"); } }
        internal static Bitmap image { get { return Get("image"); } }
        internal static Bitmap nova { get { return Get("nova"); } }
        internal static Bitmap open_folder { get { return Get("open_folder"); } }
        internal static Bitmap rain { get { return Get("rain"); } }
        internal static Bitmap resize { get { return Get("resize"); } }
        internal static Bitmap shiny { get { return Get("shiny"); } }
        internal static Bitmap simple { get { return Get("simple"); } }
        internal static Bitmap w { get { return Get("w"); } }
        internal static Bitmap w_2x { get { return Get("w_2x"); } }
        internal static Bitmap w_2y { get { return Get("w_2y"); } }
        internal static Bitmap w_3x { get { return Get("w_3x"); } }
        internal static Bitmap w_3y { get { return Get("w_3y"); } }
        internal static Bitmap w_4x { get { return Get("w_4x"); } }
        internal static Bitmap w_4y { get { return Get("w_4y"); } }
        internal static Bitmap w_5x { get { return Get("w_5x"); } }
        internal static Bitmap w_5y { get { return Get("w_5y"); } }
        internal static Bitmap w_6x { get { return Get("w_6x"); } }
        internal static Bitmap w_6y { get { return Get("w_6y"); } }
        internal static Bitmap water { get { return Get("water"); } }
        internal static Bitmap white { get { return Get("white"); } }
    }
}
