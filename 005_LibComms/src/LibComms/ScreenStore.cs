/*
 * Flattens the screen list into one StringCollection setting of three strings per screen and
 * rebuilds it on load. Loading walks the strings in steps of three and skips any screen whose
 * descriptor FromStringCollection rejects. Saving replaces the whole list and persists it at once.
 */
using System.Collections.Generic;
using System.Collections.Specialized;

namespace LibComms
{
    /// <summary>
    /// Keeps the Controller's screen list between runs, in the user setting Screens:
    /// each screen's DisplayDescriptor.ToStringCollection() ([name, ip, design]) one after the other.
    /// </summary>
    public static class ScreenStore
    {
        private const int FIELDS = 3;

        public static List<DisplayDescriptor> LoadScreens()
        {
            List<DisplayDescriptor> screens = new List<DisplayDescriptor>();
            StringCollection stored = Properties.Settings.Default.Screens;
            if (stored == null)
            {
                return screens;
            }

            // A trailing incomplete group is ignored: 7 stored strings give two screens, and the
            // last string is dropped.
            for (int index = 0; index + FIELDS <= stored.Count; index += FIELDS)
            {
                StringCollection screenInfo = new StringCollection();
                for (int field = 0; field < FIELDS; ++field)
                {
                    screenInfo.Add(stored[index + field]);
                }

                DisplayDescriptor screen = DisplayDescriptor.FromStringCollection(screenInfo);
                if (screen != null)
                {
                    screens.Add(screen);
                }
            }
            return screens;
        }

        public static void SaveDisplayedScreens(List<DisplayDescriptor> screens)
        {
            StringCollection stored = new StringCollection();
            foreach (DisplayDescriptor screen in screens)
            {
                foreach (string field in screen.ToStringCollection())
                {
                    // Null fields are stored as "" so each group stays exactly three strings long
                    // and later groups keep their alignment.
                    stored.Add(field ?? "");
                }
            }
            Properties.Settings.Default.Screens = stored;
            // Every save writes the full list, so the stored list is exactly the screens passed
            // in.
            Properties.Settings.Default.Save();
        }
    }
}
