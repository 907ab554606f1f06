/*
 * Holds the library's user-scoped settings: a root URL and two keys under the Yeti names, plus an
 * S3 region, access key and secret key. Default is one synchronized instance that every caller
 * shares. Each property reads and writes through the base indexer by a string name, so that string
 * must match the setting's name exactly. Save reads every setting before it writes.
 */
namespace LibCommon.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its values can be used from more than one thread.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // ReadEach has to run before base.Save, or settings left untouched this run would be
            // written back empty.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        /// <summary>
        /// A user-scoped value is kept per user in that user's configuration and can be changed and
        /// saved at run time.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string YetiRootURL
        {
            // The indexer key must match the property name, and the cast expects the stored value
            // to be a string.
            get { return ((string)(this["YetiRootURL"])); }
            set { this["YetiRootURL"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string YetiKey1
        {
            get { return ((string)(this["YetiKey1"])); }
            set { this["YetiKey1"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string YetiKey2
        {
            get { return ((string)(this["YetiKey2"])); }
            set { this["YetiKey2"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string S3Region
        {
            get { return ((string)(this["S3Region"])); }
            set { this["S3Region"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string S3AccessKey
        {
            get { return ((string)(this["S3AccessKey"])); }
            set { this["S3AccessKey"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string S3SecretKey
        {
            get { return ((string)(this["S3SecretKey"])); }
            set { this["S3SecretKey"] = value; }
        }
    }
}
