/*
 * Provides typed user-scoped settings over ApplicationSettingsBase: each property reads and writes
 * the base indexer under its own name, and its attribute gives the value used before one is saved.
 * Callers use the shared, synchronized Default instance. Save first reads every setting through
 * ReadEach and only then writes them.
 */
namespace MonitorApp.Properties
{
    /// <summary>MonitorApp's user settings: those of the Monitor part (008) it was forked from, with its adapter and web port.</summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks this instance thread-safe and returns it, so the cast back to
        /// Settings holds.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            // Returns the same static instance on every call.
            get { return defaultInstance; }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // Must run before base.Save so no setting is still unread when written.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Black")]
        public global::System.Drawing.Color DebugColor
        {
            // The indexer key must match the property's name; an unknown key throws.
            get { return ((global::System.Drawing.Color)(this["DebugColor"])); }
            set { this["DebugColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Green")]
        public global::System.Drawing.Color InfoColor
        {
            get { return ((global::System.Drawing.Color)(this["InfoColor"])); }
            set { this["InfoColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Navy")]
        public global::System.Drawing.Color WarningColor
        {
            get { return ((global::System.Drawing.Color)(this["WarningColor"])); }
            set { this["WarningColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Red")]
        public global::System.Drawing.Color ErrorColor
        {
            get { return ((global::System.Drawing.Color)(this["ErrorColor"])); }
            set { this["ErrorColor"] = value; }
        }

        /// <summary>
        /// A default of three numbers is read as red, green and blue components.
        /// </summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 0, 0")]
        public global::System.Drawing.Color FatalColor
        {
            get { return ((global::System.Drawing.Color)(this["FatalColor"])); }
            set { this["FatalColor"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("20000")]
        public int MaxLines
        {
            get { return ((int)(this["MaxLines"])); }
            set { this["MaxLines"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("c:\\Temp\\Logs\\")]
        public string LogPath
        {
            // In the default each doubled backslash is one character, so the path ends in a
            // separator.
            get { return ((string)(this["LogPath"])); }
            set { this["LogPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("192, 192, 255")]
        public global::System.Drawing.Color Highlight
        {
            get { return ((global::System.Drawing.Color)(this["Highlight"])); }
            set { this["Highlight"] = value; }
        }

        /// <summary>Port of the web server the screens post their logs to (0: 9393).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("9393")]
        public int WebPort
        {
            // A stored 0 is shown as 9393 by FormSettings, which then reports the port as changed.
            get { return ((int)(this["WebPort"])); }
            set { this["WebPort"] = value; }
        }

        /// <summary>This PC's address on the screens' network, chosen in FormSettings; empty: found at start.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string DefaultIP
        {
            // Program passes this to LoggingService.EnforceIpAddress only when it is not empty.
            get { return ((string)(this["DefaultIP"])); }
            set { this["DefaultIP"] = value; }
        }
    }
}
