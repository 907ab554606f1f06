/*
 * User-scoped settings, shared through the synchronised Default instance. Each property reads and
 * writes the base indexer by a string key, which must equal the property name for the indexer to
 * find it. Defaults are converted from their attribute strings, such as "746, 278" to a Size. Save
 * reads every setting before the base writes the file.
 */
namespace Controller.Properties
{
    /// <summary>The Controller's user settings: those MainUI and its dialogs read and write.</summary>
    internal sealed partial class Settings : global::System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance for use from several threads, and every caller shares
        /// this one object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(global::System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            // Must run before base.Save, or the file is written before the settings are read.
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        /// <summary>Designs are written and read encrypted (Interop.UseEncryption).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("False")]
        public bool UseEncription
        {
            // The key keeps this spelling; renaming the property without changing the key would
            // make the indexer fail to find the setting.
            get { return ((bool)(this["UseEncription"])); }
            set { this["UseEncription"] = value; }
        }

        /// <summary>Audio intercom: where the displays' audio goes (set in AudioSettings).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("127.0.0.1")]
        public string AudioIpAddressOut
        {
            // The loopback default sends audio to this machine until another address is set.
            get { return ((string)(this["AudioIpAddressOut"])); }
            set { this["AudioIpAddressOut"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("7080")]
        public int AudioPort
        {
            // Stored as any int; no port range is checked here.
            get { return ((int)(this["AudioPort"])); }
            set { this["AudioPort"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedCodec
        {
            get { return ((string)(this["SelectedCodec"])); }
            set { this["SelectedCodec"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string SelectedInputDevice
        {
            get { return ((string)(this["SelectedInputDevice"])); }
            set { this["SelectedInputDevice"] = value; }
        }

        /// <summary>Size of the main window when it closed.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("746, 278")]
        public global::System.Drawing.Size MainSize
        {
            // The default "746, 278" is converted by Size's type converter to width 746 and height
            // 278.
            get { return ((global::System.Drawing.Size)(this["MainSize"])); }
            set { this["MainSize"] = value; }
        }

        /// <summary>Widths of the display grid's columns, '|' between them; empty: the designer's widths.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string GridWidths
        {
            // For example "120|80|200" for three columns.
            get { return ((string)(this["GridWidths"])); }
            set { this["GridWidths"] = value; }
        }

        /// <summary>Designs opened lately, newest first.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        public global::System.Collections.Specialized.StringCollection RecentFiles
        {
            // With no default attribute this is null until a collection is assigned, so it must be
            // checked before use.
            get { return ((global::System.Collections.Specialized.StringCollection)(this["RecentFiles"])); }
            set { this["RecentFiles"] = value; }
        }

        /// <summary>Sort of the display grid: column and direction (asc/desc).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("1")]
        public int Column
        {
            get { return ((int)(this["Column"])); }
            set { this["Column"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("asc")]
        public string Direction
        {
            // Any string is accepted here; only "asc" and "desc" are described as values.
            get { return ((string)(this["Direction"])); }
            set { this["Direction"] = value; }
        }

        /// <summary>Design opened last (Designer menu: Previous).</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("")]
        public string LastDesignFile
        {
            get { return ((string)(this["LastDesignFile"])); }
            set { this["LastDesignFile"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("10")]
        public int MaxRecentFiles
        {
            // Limit on the length of RecentFiles, 10 by default; this class doesn't enforce it.
            get { return ((int)(this["MaxRecentFiles"])); }
            set { this["MaxRecentFiles"] = value; }
        }

        /// <summary>Help and manual, relative to the program's folder.</summary>
        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Help/Controller.html")]
        public string HelpPath
        {
            // Help and Manual default to the same page, so both open one file until either is
            // changed.
            get { return ((string)(this["HelpPath"])); }
            set { this["HelpPath"] = value; }
        }

        [global::System.Configuration.UserScopedSettingAttribute()]
        [global::System.Configuration.DefaultSettingValueAttribute("Help/Controller.html")]
        public string ManualPath
        {
            get { return ((string)(this["ManualPath"])); }
            set { this["ManualPath"] = value; }
        }
    }
}
