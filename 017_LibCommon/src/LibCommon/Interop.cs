/*
 * Holds process-wide static state that other code shares through static calls: folder lookups, a
 * registry of event names keyed by identifier, a list of page tab names, stored service settings
 * and a cached map from culture names to language codes. The folder helpers share one remembered
 * folder, so what one returns depends on which helpers ran before it and which folders exist.
 * Event names are kept unique across identifiers. The page list and language map are read and
 * changed in place. Every later caller sees those changes and any new sort order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Logging;

using NReco.VideoConverter;

namespace LibCommon
{
    public class Interop
    {
        #region Directory Naming Helpers
        private static string DesignsRoot => Path.GetFullPath(@"C:\braneRix"); // full under Mono too, where it is relative: a picked path joined to a folder stays itself
		/// <summary>
		/// Set by each folder helper whose subfolder exists and returned by any helper whose
		/// subfolder is missing. For example, if Images exists but Audio does not,
		/// DirectoryForAudio returns the Images path after DirectoryForImages has run, and returns
		/// DesignsRoot if no helper has found its folder yet.
		/// </summary>
		private static string LastUsedDir = DesignsRoot; /* if we don't find the directory we use this as fallback */

        /// <summary>
        /// Like each helper below, this returns the named subfolder only if it exists on disk right
        /// now, recording it as the fallback for later calls.
        /// </summary>
        public static string DirectoryForImages()
        {
            string strPath = Path.Combine(DesignsRoot, "Images");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForAudio()
        {
            string strPath = Path.Combine(DesignsRoot, "Audio");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForDesigns()
        {
            string strPath = Path.Combine(DesignsRoot, "Designs");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForCalendars()
        {
            string strPath = Path.Combine(DesignsRoot, "Calendars");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForText()
        {
            string strPath = Path.Combine(DesignsRoot, "Text");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForImports()
        {
            string strPath = Path.Combine(DesignsRoot, "Imports");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForExports()
        {
            string strPath = Path.Combine(DesignsRoot, "Exports");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForVideo()
        {
            string strPath = Path.Combine(DesignsRoot, "Videos");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }

        public static string DirectoryForRSS()
        {
            string strPath = Path.Combine(DesignsRoot, "RSS");
            if (Directory.Exists(strPath)) { LastUsedDir = strPath; return strPath; }
            else { return LastUsedDir; }
        }
        #endregion
        #region Event identifiers
        /// <summary>
        /// Maps an event identifier to its display name; AddEventName stops one name from being
        /// held by two identifiers, so looking up by name yields at most one key.
        /// </summary>
        static Dictionary<int, string> m_eventDrivenComponents = new Dictionary<int, string>();
        const int DYNAMIC_ID_SEED = 399;

        /// <summary>
        /// Returns an error message if the name already belongs to a different identifier,
        /// otherwise an empty string after storing it. With {400:"Start"}, ("Start",401) is
        /// refused, ("Go",400) overwrites 400's name, and ("Stop",402) adds a new entry.
        /// </summary>
        public static string AddEventName(string name, int identifier)
        {
            if(m_eventDrivenComponents.Values.Contains(name) && GetIdentifierForName(name) != identifier)
            {
                return "Name " + name + " exists already. Please choose a diferent one!";
            }

            // After an overwrite the exact pair is present, so the Add below is skipped; that
            // check is what stops Add from being called with a key that already exists.
            if (m_eventDrivenComponents.Keys.Contains(identifier))
            {
                /* replacing */
                m_eventDrivenComponents[identifier] = name;
            }

            // The pair check matches both key and value, so it only reaches Add for identifiers
            // not yet in the map.
            if (!m_eventDrivenComponents.Contains(new KeyValuePair<int, string>(identifier, name)))
            {
                m_eventDrivenComponents.Add(identifier, name);
                return "";
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Same test AddEventName uses before storing: true only when the name is taken and its
        /// owner is another identifier, so re-checking an item's own name gives false.
        /// </summary>
        public static bool IsDuplicateEvent(string name, int identifier)
        {
                if (m_eventDrivenComponents.Values.Contains(name) && (GetIdentifierForName(name) != identifier))
                {
                    return true;
                }
            return false;
        }

        /// <summary>
        /// Does nothing for unknown identifiers and does not check whether the new name is already
        /// in use elsewhere.
        /// </summary>
        static private void ChangeEventName(string toName, int identifier)
        {
            /* has to specifically be a rename of an existing item */
            if(m_eventDrivenComponents.Keys.Contains(identifier))
            {
                m_eventDrivenComponents[identifier] = toName;
            }
        }

        /// <summary>
        /// Linear scan returning the first key whose value matches, or -1 when the name is absent;
        /// callers here only ask after confirming the name exists.
        /// </summary>
        private static int GetIdentifierForName(string name)
        {
            foreach (KeyValuePair<int, string> item in m_eventDrivenComponents)
            {
                if (item.Value == name)
                {
                    return item.Key;
                }
            }
            return -1;
        }

        /// <summary>
        /// Instance method reading the shared static map, so every instance sees the same names.
        /// </summary>
        public List<string> GetAllEventNames()
        {
            return m_eventDrivenComponents.Values.ToList();
        }
        #endregion
        #region Encryption

        public static bool UseEncryption { get; set; } = false;

        #endregion
        #region Video Functions
        /// <summary>
        /// Grabs the frame at 5 seconds into the video as JPEG data in memory. Any failure, such as
        /// a missing file or a video shorter than that, yields null rather than an exception.
        /// </summary>
        public static Image GetImageFromVideo(string fileName)
        {
            try
            {
                FFMpegConverter ffMpeg = new FFMpegConverter();
                MemoryStream jpegImageStream = new MemoryStream();
                ffMpeg.GetVideoThumbnail(fileName, jpegImageStream, 5);
                // The converter leaves the stream positioned at its end; rewinding lets
                // Image.FromStream read the JPEG from its first byte.
                jpegImageStream.Position = 0;
                return (Bitmap)Image.FromStream(jpegImageStream);
            }
            catch (Exception)
            {
                return null;
            }
        }
        #endregion
        #region Yeti/AWS Config

        /// <summary>
        /// These fields are working copies: the Initialise methods fill them from saved settings,
        /// and callers must assign them and then call the matching Save method for changes to
        /// persist.
        /// </summary>
        public static string YetiKey1 = "";
        public static string YetiKey2 = "";
        public static string YetiRootURL = "";
        public static string S3Region = "";
        public static string S3AccessKey = "";
        public static string S3SecretKey = "";

        public static void InitialiseYetiConfig()
        {
            YetiRootURL = Properties.Settings.Default.YetiRootURL;
            YetiKey1 = Properties.Settings.Default.YetiKey1;
            YetiKey2 = Properties.Settings.Default.YetiKey2;
        }

        public static void SaveYetiConfig()
        {
            Properties.Settings.Default.YetiRootURL = YetiRootURL;
            Properties.Settings.Default.YetiKey1 = YetiKey1;
            Properties.Settings.Default.YetiKey2 = YetiKey2;
            // Writes all settings to storage; without it the assignments above last only for this
            // process.
            Properties.Settings.Default.Save();
        }

        public static void InitialiseAWSConfig()
        {
            S3Region = Properties.Settings.Default.S3Region;
            S3AccessKey = Properties.Settings.Default.S3AccessKey;
            S3SecretKey = Properties.Settings.Default.S3SecretKey;
        }

        public static void SaveS3Config()
        {
            Properties.Settings.Default.S3AccessKey = S3AccessKey;
            Properties.Settings.Default.S3SecretKey = S3SecretKey;
            Properties.Settings.Default.S3Region = S3Region;
            Properties.Settings.Default.Save();
        }

        #endregion
        #region Page Tab Lists

        /// <summary>
        /// Kept free of duplicates by AddPage; GetPageNames sorts it in place.
        /// </summary>
        private static List<string> TabPageNames = new List<string>();
        /// <summary>
        /// Returns a copy of the pages without the given one, then the fixed entries "Back" and
        /// "Home" at the end; since AddPage prevents duplicates, at most one entry is removed.
        /// </summary>
        public static List<string> GetPageNamesExcluding(string name)
        {
            List<string> result = new List<string>(TabPageNames);
            foreach (string pageName in TabPageNames)
            {
                if(pageName == name)
                {
                    result.Remove(pageName);
                }
            }
            // The two navigation targets are appended after the excluded name is removed, so they
            // appear even when name is "Back" or "Home".
            result.Add("Back");
            result.Add("Home");
            return result;
        }

        public static bool PageExists(string newPageName)
        {
            foreach (string pageName in TabPageNames)
            {
                if (pageName == newPageName)
                {
                    return true;
                }
            }
            return false;
        }

        public static void AddPage(string pageName)
        {
            if (!PageExists(pageName))
            {
                TabPageNames.Add(pageName);
            }
        }

        public static void ClearPages()
        {
            TabPageNames.Clear();
        }

        public static void RemoveTabPage(string pageName)
        {
            if (PageExists(pageName))
            {
                TabPageNames.Remove(pageName);
            }
        }
        public static List<string> GetPageNames()
        {
            List<string> result = new List<string>();
            // Sorting the shared list also changes the order later seen by GetPageNamesExcluding;
            // e.g. pages added as "B","A" come back as A, B, Back, Home.
            TabPageNames.Sort();
            foreach (string pageName in TabPageNames)
            {
                result.Add(pageName);
            }
            result.Add("Back");
            result.Add("Home");
            return result;
        }
        #endregion
        #region Snapshot Timer Display File Helper
        public static bool IsDesignFileSaved = false;
        #endregion
        #region Language Lookup logic
        static IDictionary<string, string> languages = new Dictionary<string, string>();

        /// <summary>
        /// Rebuilds the cache on every call, keyed by English culture name; when several cultures
        /// share an English name, the first one enumerated supplies the code.
        /// </summary>
        public static IDictionary<string, string> GetAvailableLanguages()
        {
            languages = new Dictionary<string, string>();
            foreach (var ci in CultureInfo.GetCultures(CultureTypes.AllCultures))
            {
                if (!languages.ContainsKey(ci.EnglishName))
                {
                    languages.Add(ci.EnglishName, ci.TwoLetterISOLanguageName);
                }
            }
            return languages;
        }

        public static List<string> GetAllLanguageNames()
        {
            // Loads the cache lazily on first use; the other lookups below do the same.
            if (languages.Count <= 0)
            {
                languages = GetAvailableLanguages();
            }
            return new List<string>(languages.Keys.ToArray());
        }

        public static string GetLanguageCode(string languageName)
        {
            string result = "";
            if (languages.Count <= 0)
            {
                languages = GetAvailableLanguages();
            }
            if (languages.ContainsKey(languageName))
            {
                result = languages[languageName];
            }
            // Falls back to "en" and logs when the name is unknown or maps to an empty code.
            if (!string.IsNullOrEmpty(result))
            {
                return result;
            }
            else
            {
                Logger.Instance.LogError("GetLanguageCode failed to get result for " + languageName);
                return "en";
            }
        }

        public static string GetLanguageName(string languageCode)
        {
            if (languages.Count <= 0)
            {
                languages = GetAvailableLanguages();
            }
            // Falls back to "English" and logs when no entry matches the given code.
            if(languages.TryGetKey(languageCode, out string result))
            {
                return result;
            }
            else
            {
                Logger.Instance.LogError("GetLanguageCode failed to get result for " + languageCode);
                return "English";
            }
        }
        #endregion
    }
}
