/*
 * Holds the Config program's user-scoped settings in an ApplicationSettingsBase store. Each
 * property reads and writes one named entry through the base indexer, and its attribute gives the
 * default used until a value is saved. A single synchronized instance, Default, is shared by the
 * whole process. Save first reads every setting through CollectedExtensions.ReadEach and only then
 * lets the base class write them. Apart from the discovery values, the settings come in groups
 * that share a name prefix, and each group has its own update interval and location or credential
 * entries.
 */
using System.Configuration;

namespace Config.Properties
{
    // The user settings of the Config part: discovery, and the last values written to the displays' content sources.
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the new instance so that calls into the settings store from several
        /// threads go through the base class's lock. The static initializer runs once, before
        /// Default is first read.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Use this one instance throughout. Values set on a separately constructed Settings are
        /// not seen through Default.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // This must come before base.Save. Reading the values after the save would no longer
            // change what was written.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            // The base class writes only user-scoped values. Every setting here is user-scoped, so
            // all of them are saved.
            base.Save();
        }

        /// <summary>
        /// Defaults are strings that the settings provider converts to the property type: "False"
        /// becomes false, "1957" becomes the int 1957. The key passed to the indexer must equal the
        /// property name, or the base class throws SettingsPropertyNotFoundException.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool UseBroadcastPortScan { get { return (bool)this["UseBroadcastPortScan"]; } set { this["UseBroadcastPortScan"] = value; } }
        /// <summary>
        /// The getter unboxes with a cast to int, so a stored value of any other type throws
        /// InvalidCastException here.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1957")]
        public int OneDroidPingPort { get { return (int)this["OneDroidPingPort"]; } set { this["OneDroidPingPort"] = value; } }
        [UserScopedSetting, DefaultSettingValue("5555")]
        public int AndroidPingPort { get { return (int)this["AndroidPingPort"]; } set { this["AndroidPingPort"] = value; } }
        /// <summary>
        /// Each group has its own UpdateMins entry, and all of them default to 12. They are
        /// independent, so changing one group's interval leaves the others as they were.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("12")]
        public int MWebPrivateDesignSettingsUpdateMins { get { return (int)this["MWebPrivateDesignSettingsUpdateMins"]; } set { this["MWebPrivateDesignSettingsUpdateMins"] = value; } }
        /// <summary>
        /// The flag and the Port entry below are stored separately. The port keeps its value, 9292
        /// by default, whether or not the flag is set.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool MWebPrivateDesignSettingsSpecifyPortNumber { get { return (bool)this["MWebPrivateDesignSettingsSpecifyPortNumber"]; } set { this["MWebPrivateDesignSettingsSpecifyPortNumber"] = value; } }
        /// <summary>
        /// A string setting that has never been set reads back as its empty default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string MWebPrivateDesignSettingsFileName { get { return (string)this["MWebPrivateDesignSettingsFileName"]; } set { this["MWebPrivateDesignSettingsFileName"] = value; } }
        [UserScopedSetting, DefaultSettingValue("9292")]
        public int MWebPrivateDesignSettingsPort { get { return (int)this["MWebPrivateDesignSettingsPort"]; } set { this["MWebPrivateDesignSettingsPort"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MWebPrivateDesignSettingsURL { get { return (string)this["MWebPrivateDesignSettingsURL"]; } set { this["MWebPrivateDesignSettingsURL"] = value; } }
        /// <summary>
        /// This group's entries (server, share, folder, user name, password) are plain strings,
        /// stored and returned exactly as given.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("12")]
        public int MShareFolderSettingsUpdateMins { get { return (int)this["MShareFolderSettingsUpdateMins"]; } set { this["MShareFolderSettingsUpdateMins"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MShareFolderSettingsServerNameIp { get { return (string)this["MShareFolderSettingsServerNameIp"]; } set { this["MShareFolderSettingsServerNameIp"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MShareFolderSettingsShareName { get { return (string)this["MShareFolderSettingsShareName"]; } set { this["MShareFolderSettingsShareName"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MShareFolderSettingsMediaFolderName { get { return (string)this["MShareFolderSettingsMediaFolderName"]; } set { this["MShareFolderSettingsMediaFolderName"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MShareFolderSettingsUserName { get { return (string)this["MShareFolderSettingsUserName"]; } set { this["MShareFolderSettingsUserName"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MShareFolderSettingsUserPassword { get { return (string)this["MShareFolderSettingsUserPassword"]; } set { this["MShareFolderSettingsUserPassword"] = value; } }
        /// <summary>
        /// Play time and transition time are stored as bare ints with no unit conversion here; the
        /// code that reads them decides the scale.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10")]
        public int MShareFolderSettingsImagePlayTime { get { return (int)this["MShareFolderSettingsImagePlayTime"]; } set { this["MShareFolderSettingsImagePlayTime"] = value; } }
        [UserScopedSetting, DefaultSettingValue("400")]
        public int MShareFolderSettingsImageTransitionTime { get { return (int)this["MShareFolderSettingsImageTransitionTime"]; } set { this["MShareFolderSettingsImageTransitionTime"] = value; } }
        /// <summary>
        /// The transition type is free text rather than an enum, so any string can be stored;
        /// "fade-out-in" is only the default.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("fade-out-in")]
        public string MShareFolderSettingsImageTransitionType { get { return (string)this["MShareFolderSettingsImageTransitionType"]; } set { this["MShareFolderSettingsImageTransitionType"] = value; } }
        /// <summary>
        /// The calendar group, the file group at MAWSFileSettings and the folder group at
        /// FolderSettings have the same shape (interval, key, access key, secret key, region) but
        /// separate entries. Editing one group never changes the others.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("12")]
        public int MAWSCalendarSettingsUpdateMins { get { return (int)this["MAWSCalendarSettingsUpdateMins"]; } set { this["MAWSCalendarSettingsUpdateMins"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSCalendarSettingsFileKey { get { return (string)this["MAWSCalendarSettingsFileKey"]; } set { this["MAWSCalendarSettingsFileKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSCalendarSettingsAccessKey { get { return (string)this["MAWSCalendarSettingsAccessKey"]; } set { this["MAWSCalendarSettingsAccessKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSCalendarSettingsSecretKey { get { return (string)this["MAWSCalendarSettingsSecretKey"]; } set { this["MAWSCalendarSettingsSecretKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSCalendarSettingsRegion { get { return (string)this["MAWSCalendarSettingsRegion"]; } set { this["MAWSCalendarSettingsRegion"] = value; } }
        [UserScopedSetting, DefaultSettingValue("12")]
        public int MAWSFileSettingsUpdateMins { get { return (int)this["MAWSFileSettingsUpdateMins"]; } set { this["MAWSFileSettingsUpdateMins"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSFileSettingsFileKey { get { return (string)this["MAWSFileSettingsFileKey"]; } set { this["MAWSFileSettingsFileKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSFileSettingsAccessKey { get { return (string)this["MAWSFileSettingsAccessKey"]; } set { this["MAWSFileSettingsAccessKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSFileSettingsSecretKey { get { return (string)this["MAWSFileSettingsSecretKey"]; } set { this["MAWSFileSettingsSecretKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string MAWSFileSettingsRegion { get { return (string)this["MAWSFileSettingsRegion"]; } set { this["MAWSFileSettingsRegion"] = value; } }
        /// <summary>
        /// This group uses FolderKey where the two AWS groups above use FileKey.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("12")]
        public int FolderSettingsUpdateMins { get { return (int)this["FolderSettingsUpdateMins"]; } set { this["FolderSettingsUpdateMins"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string FolderSettingsFolderKey { get { return (string)this["FolderSettingsFolderKey"]; } set { this["FolderSettingsFolderKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string FolderSettingsAccessKey { get { return (string)this["FolderSettingsAccessKey"]; } set { this["FolderSettingsAccessKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string FolderSettingsSecretKey { get { return (string)this["FolderSettingsSecretKey"]; } set { this["FolderSettingsSecretKey"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string FolderSettingsRegion { get { return (string)this["FolderSettingsRegion"]; } set { this["FolderSettingsRegion"] = value; } }
    }
}
