namespace Watcher.Properties
{
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        // Mono saves a setting that was not set in this run as empty: set each to its value before saving.
        protected override void OnSettingsSaving(object sender, global::System.ComponentModel.CancelEventArgs e)
        {
            foreach (global::System.Configuration.SettingsProperty property in Properties)
            {
                if (property.Attributes[typeof(global::System.Configuration.UserScopedSettingAttribute)] != null)
                    this[property.Name] = this[property.Name];
            }
            base.OnSettingsSaving(sender, e);
        }

        // The Watch Dog database; App.config points it at the SQL Server stand-in on this machine.
        [global::System.Configuration.ApplicationScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Data Source=127.0.0.1,1433;Initial Catalog=watchdog;User ID=watcher;Password=watcher;Encrypt=False")]
        public string ConnectionString
        {
            get { return ((string)(this["ConnectionString"])); }
        }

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

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1 Hour")]
        public string LastRange
        {
            get { return ((string)(this["LastRange"])); }
            set { this["LastRange"] = value; }
        }
    }
}
