namespace LibComms.Properties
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
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        /// <summary>This PC's own address on the displays' network; empty means the first Ethernet address.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string MyIPAddress
        {
            get { return ((string)(this["MyIPAddress"])); }
            set { this["MyIPAddress"] = value; }
        }

        /// <summary>Largest design package (MB) that may be uploaded to a display.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("500")]
        public int MaxFileSizeInMb
        {
            get { return ((int)(this["MaxFileSizeInMb"])); }
            set { this["MaxFileSizeInMb"] = value; }
        }

        /// <summary>The screen list of the Controller: [name, ip, design] per screen (ScreenStore).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection Screens
        {
            get { return ((global::System.Collections.Specialized.StringCollection)(this["Screens"])); }
            set { this["Screens"] = value; }
        }
    }
}
