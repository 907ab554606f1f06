namespace Scheduler.Properties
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

        /// <summary>The Task Scheduler folder that holds the schedules.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1Droid")]
        public string SchedulersFolder
        {
            get { return ((string)(this["SchedulersFolder"])); }
            set { this["SchedulersFolder"] = value; }
        }

        /// <summary>The uploader program a schedule runs (outside this suite); empty until set in Settings.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UploaderPath
        {
            get { return ((string)(this["UploaderPath"])); }
            set { this["UploaderPath"] = value; }
        }
    }
}
