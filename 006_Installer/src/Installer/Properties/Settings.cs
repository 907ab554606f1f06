namespace Installer.Properties
{
    // The Installer's user settings. The scripts ship beside the program; relative paths are taken from the
    // folder the program is started in, its own.
    public sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Every form reads and writes one shared, synchronized instance.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // This must run before base.Save, or settings unread in this run are written back
            // empty.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        /// <summary>Seconds an action (adb connect, a script) may run on one display before the Installer goes on.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("120")]
        public int ActionTimeoutSecs
        {
            // This is an int setting; the default is 120 seconds per action on each display.
            get { return ((int)(this["ActionTimeoutSecs"])); }
            set { this["ActionTimeoutSecs"] = value; }
        }

        /// <summary>User name for the HTTP(S) server the APK is downloaded from.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserName
        {
            get { return ((string)(this["UserName"])); }
            set { this["UserName"] = value; }
        }

        /// <summary>Password for the HTTP(S) server the APK is downloaded from.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string UserPassword
        {
            get { return ((string)(this["UserPassword"])); }
            set { this["UserPassword"] = value; }
        }

        /// <summary>Where an APK downloaded over HTTP is saved.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("download.apk")]
        public string LocalSaveFile
        {
            // The default is relative, so per the class comment it lands in the start folder.
            get { return ((string)(this["LocalSaveFile"])); }
            set { this["LocalSaveFile"] = value; }
        }

        /// <summary>Package name of the last APK loaded (what Uninstall removes).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string PackageName
        {
            // Uninstall passes this value, quoted, to the uninstall script for every display.
            get { return ((string)(this["PackageName"])); }
            set { this["PackageName"] = value; }
        }

        /// <summary>URL of the APK to download ("HTTP" source).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string ApkUrl
        {
            get { return ((string)(this["ApkUrl"])); }
            set { this["ApkUrl"] = value; }
        }

        /// <summary>The last APK loaded from disk ("Local" source).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastLocalFile
        {
            get { return ((string)(this["LastLocalFile"])); }
            set { this["LastLocalFile"] = value; }
        }

        /// <summary>Script run by Install for each display: SCRIPT DISPLAY_IP APK_FILE.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("install.sh")]
        public string ScriptInstallPath
        {
            // The default is relative and resolved against the start folder. Install passes the
            // display address and the quoted APK path to it.
            get { return ((string)(this["ScriptInstallPath"])); }
            set { this["ScriptInstallPath"] = value; }
        }

        /// <summary>Script run by Uninstall for each display: SCRIPT DISPLAY_IP PACKAGE.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("uninstall.sh")]
        public string ScriptUninstallPath
        {
            get { return ((string)(this["ScriptUninstallPath"])); }
            set { this["ScriptUninstallPath"] = value; }
        }

        /// <summary>Script run by Upgrade for each display: SCRIPT DISPLAY_IP APK_FILE.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("upgrade.sh")]
        public string ScriptUpgradePath
        {
            get { return ((string)(this["ScriptUpgradePath"])); }
            set { this["ScriptUpgradePath"] = value; }
        }
    }
}
