/*
 * Holds process-wide counters and caps for kinds of display element, plus numeric thresholds for
 * CPU, memory and disk state. Every member is a plain public static field, so the whole process
 * shares one copy and any code can read or change it. Each CURRENT_ field starts at zero beside a
 * MAX_ field with the same suffix, but the class itself never compares the two and never changes a
 * MAX_ value. ResetLimits puts the CURRENT_ counters it lists back to zero and leaves the caps and
 * thresholds as they are.
 */
namespace LibCommon
{
    public class Limits
    {
        /// <summary>
        /// The six members take the values 0 to 5 in declaration order, so CPU_Warning is also
        /// default(StateFlags). There is no Flags attribute, so these values are not separate bits
        /// meant to be combined.
        /// </summary>
        public enum StateFlags
        {
            CPU_Warning,
            CPU_Alert,
            MEM_Warning,
            MEM_Alert,
            HD_Warning,
            HD_Alert,
        }

        /// <summary>
        /// The counters start at zero and the caps are ordinary assignable fields, so a cap can be
        /// raised or lowered at run time. Nothing in this class stops a CURRENT_ value from going
        /// past its MAX_.
        /// </summary>
        public static int CURRENT_BBOARD = 0;
        public static int MAX_BBOARD = 18;

        public static int CURRENT_ANALOG_CLOCK = 0;
        public static int MAX_ANALOG_CLOCK = 12;

        public static int CURRENT_DIGITAL_CLOCK = 0;
        public static int MAX_DIGITAL_CLOCK = 32;

        public static int CURRENT_DATE = 0;
        public static int MAX_DATE = 32;

        public static int CURRENT_IMAGE = 0;
        public static int MAX_IMAGE = 32;

        public static int CURRENT_EVENT_IMAGE = 0;
        public static int MAX_EVENT_IMAGE = 32;

        public static int CURRENT_EVENT_SLIDESHOW = 0;
        public static int MAX_EVENT_SLIDESHOW = 32;

        public static int CURRENT_MARQUEE = 0;
        public static int MAX_MARQUEE = 32;

        public static int CURRENT_RSS = 0;
        public static int MAX_RSS = 4;

        public static int CURRENT_SLIDE_SHOW = 0;
        public static int MAX_SLIDE_SHOW = 32;

        public static int CURRENT_TABLE = 0;
        public static int MAX_TABLE = 32;

        public static int CURRENT_EVENT_SLIDE_SHOW = 0;
        public static int MAX_EVENT_SLIDE_SHOW = 32;

        public static int CURRENT_TEXT = 0;
        public static int MAX_TEXT = 32;

        public static int CURRENT_DOT = 0;
        /// <summary>
        /// The DOT cap of 320 is ten times the 32 that most text, image and slideshow kinds use.
        /// </summary>
        public static int MAX_DOT = 320;

        public static int CURRENT_EVENT_TEXT = 0;
        public static int MAX_EVENT_TEXT = 32;

        public static int CURRENT_EVENT_ROLLING_TEXT = 0;
        public static int MAX_EVENT_ROLLING_TEXT = 32;

        public static int CURRENT_MEDIA_PLAYER = 0;
        public static int MAX_MEDIA_PLAYER = 5;

        public static int CURRENT_NETWORK_PLAYER = 0;
        public static int MAX_NETWORK_PLAYER = 1;

        public static int CURRENT_VIDEO_COMMS = 0;
        public static int MAX_VIDEO_COMMS = 1;

        public static int CURRENT_VIDEO_LOCAL = 0;
        public static int MAX_VIDEO_LOCAL = 1;

        public static int CURRENT_EVENT_VIDEO = 0;
        public static int MAX_EVENT_VIDEO = 1;

        public static int CURRENT_EVENT_AUDIO = 0;
        public static int MAX_EVENT_AUDIO = 6;

        public static int CURRENT_VIDEO_SLICE = 0;
        public static int MAX_VIDEO_SLICE = 1;

        public static int CURRENT_VIDEO_STREAM = 0;
        public static int MAX_VIDEO_STREAM = 1;

        public static int CURRENT_CALENDAR_PLAYER = 0;
        public static int MAX_CALENDAR_PLAYER = 1;

        public static int CURRENT_VIDEOCAMERA = 0;
        public static int MAX_VIDEOCAMERA = 1;

        public static int CURRENT_WEATHER_TILE = 0;
        public static int MAX_WEATHER_TILE = 2;

        public static int CURRENT_WEATHER_BOX = 0;
        public static int MAX_WEATHER_BOX = 4;

        public static int CURRENT_WEATHER_MSN = 0;
        public static int MAX_WEATHER_MSN = 4;

        public static int CURRENT_WEBVIEW = 0;
        public static int MAX_WEBVIEW = 4;

        public static int CURRENT_ACTION_BUTTON = 0;
        /// <summary>
        /// The action button, page button and link label caps are each 999, far above the
        /// single-digit caps of the video, weather and player kinds.
        /// </summary>
        public static int MAX_ACTION_BUTTON = 999;

        public static int CURRENT_PAGE_BUTTON = 0;
        public static int MAX_PAGE_BUTTON = 999;

        public static int CURRENT_LINK_LABEL = 0;
        public static int MAX_LINK_LABEL = 999;

        public static int CURRENT_MEDIA_VIEW = 0;
        public static int MAX_MEDIA_VIEW = 1;

        public static int CURRENT_RUNNING_INFO = 0;
        public static int MAX_RUNNING_INFO = 2;
        #region Thresholds

        /// <summary>
        /// In the LOW_ pairs the alert value sits below the warning value (10 under 20). In the
        /// HIGH_ pairs it sits above (90 over 80). So in each pair the alert lies past the warning
        /// in the direction the prefix names. No high disk pair or low CPU pair is defined.
        /// </summary>
        public static double LOW_MEM_WARNING = 20;
        public static double LOW_MEM_ALERT = 10;

        public static double HIGH_MEM_WARNING = 80;
        public static double HIGH_MEM_ALERT = 90;

        public static double LOW_HD_WARNING = 20;
        public static double LOW_HD_ALERT = 10;

        public static double HIGH_CPU_WARNING = 80;
        public static double HIGH_CPU_ALERT = 90;
        #endregion

        /// <summary>
        /// Sets thirty-four CURRENT_ counters back to zero. It touches no MAX_ field and no
        /// threshold, so caps changed at run time survive a reset. Calling it twice in a row has
        /// the same effect as calling it once.
        /// </summary>
        public static void ResetLimits()
        {
            CURRENT_BBOARD = 0;
            CURRENT_ANALOG_CLOCK = 0;
            CURRENT_DIGITAL_CLOCK = 0;
            CURRENT_DATE = 0;
            CURRENT_IMAGE = 0;
            CURRENT_EVENT_IMAGE = 0;
            CURRENT_EVENT_SLIDESHOW = 0;
            CURRENT_MARQUEE = 0;
            CURRENT_RSS = 0;
            CURRENT_SLIDE_SHOW = 0;
            CURRENT_TABLE = 0;
            CURRENT_EVENT_SLIDE_SHOW = 0;
            CURRENT_TEXT = 0;
            CURRENT_DOT = 0;
            CURRENT_EVENT_TEXT = 0;
            CURRENT_EVENT_ROLLING_TEXT = 0;
            CURRENT_MEDIA_PLAYER = 0;
            CURRENT_NETWORK_PLAYER = 0;
            CURRENT_VIDEO_COMMS = 0;
            CURRENT_VIDEO_LOCAL = 0;
            CURRENT_EVENT_VIDEO = 0;
            CURRENT_EVENT_AUDIO = 0;
            CURRENT_VIDEO_SLICE = 0;
            CURRENT_VIDEO_STREAM = 0;
            CURRENT_CALENDAR_PLAYER = 0;
            CURRENT_VIDEOCAMERA = 0;

            CURRENT_WEATHER_TILE = 0;
            CURRENT_WEATHER_BOX = 0;
            CURRENT_WEATHER_MSN = 0;
            CURRENT_WEBVIEW = 0;
            CURRENT_RUNNING_INFO = 0;

            CURRENT_ACTION_BUTTON = 0;
            CURRENT_PAGE_BUTTON = 0;
            CURRENT_LINK_LABEL = 0;
        }
    }
}
