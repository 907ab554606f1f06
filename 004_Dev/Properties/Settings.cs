/*
 * The Watcher settings store, with one synchronized Default instance shared by the process. It
 * holds a read-only application-scoped connection string and user-scoped strings for the alert
 * limit, contact details and the last chosen range. Save reads every value before letting the base
 * class write them.
 */
namespace Watcher.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // This must run before base.Save, so that the values are read before they are written.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        // The Watch Dog database; App.config points it at the SQL Server stand-in on this machine.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,1433;Initial Catalog=watchdog;User ID=watcher;Password=watcher;Encrypt=False")]
        public string ConnectionString
        {
            get { return ((string)(this["ConnectionString"])); }
        }

        /// <summary>
        /// The limit is stored as a string, so whoever reads it must convert it, for example "20"
        /// to 20.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20")]
        public string AlertsDisplayLimit
        {
            get { return ((string)(this["AlertsDisplayLimit"])); }
            set { this["AlertsDisplayLimit"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserMobile
        {
            get { return ((string)(this["UserMobile"])); }
            set { this["UserMobile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserEmail
        {
            get { return ((string)(this["UserEmail"])); }
            set { this["UserEmail"] = value; }
        }

        /// <summary>
        /// The range is free text; its default is "1 Hour".
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1 Hour")]
        public string LastRange
        {
            get { return ((string)(this["LastRange"])); }
            set { this["LastRange"] = value; }
        }
    }
}
