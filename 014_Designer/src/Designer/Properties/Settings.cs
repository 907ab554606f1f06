namespace Designer.Properties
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

        // The language a new design starts with (a name of Interop.GetAllLanguageNames()).
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("English")]
        public string DefaultLanguage
        {
            get { return ((string)(this["DefaultLanguage"])); }
            set { this["DefaultLanguage"] = value; }
        }

        // The weather server the displays' weather controls ask, written into each weather control of a design.
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string WeatherServerBaseApi
        {
            get { return ((string)(this["WeatherServerBaseApi"])); }
            set { this["WeatherServerBaseApi"] = value; }
        }
    }
}
