namespace BBServer.Properties
{
    using System.CodeDom.Compiler;
    using System.Configuration;
    using System.Drawing;
    using System.Diagnostics;

    [GeneratedCode("Microsoft.VisualStudio.Editors.SettingsDesigner.SettingsSingleFileGenerator", "16.10.0.0")]
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)SettingsBase.Synchronized(new Settings()));

        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>Mono saves a setting not read in this run as empty (read back as "" next time): each is read first.</summary>
        public override void Save()
        {
            global::LibCommon.CollectedExtensions.ReadEach(this);
            base.Save();
        }

        [DefaultSettingValue(""), UserScopedSetting, DebuggerNonUserCode]
        public string LastCaptureType
        {
            get
            {
                return (string)this["LastCaptureType"];
            }
            set
            {
                this["LastCaptureType"] = value;
            }
        }

        [DefaultSettingValue(""), UserScopedSetting, DebuggerNonUserCode]
        public string LastMediaType
        {
            get
            {
                return (string)this["LastMediaType"];
            }
            set
            {
                this["LastMediaType"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("0, 0"), DebuggerNonUserCode]
        public Size LastCaptureSize
        {
            get
            {
                return (Size)this["LastCaptureSize"];
            }
            set
            {
                this["LastCaptureSize"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("c:\\Temp\\Logs\\BBServer.log"), DebuggerNonUserCode]
        public string TraceFilePath
        {
            get
            {
                return (string)this["TraceFilePath"];
            }
            set
            {
                this["TraceFilePath"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("Verbose"), DebuggerNonUserCode]
        public string TraceLevel
        {
            get
            {
                return (string)this["TraceLevel"];
            }
            set
            {
                this["TraceLevel"] = value;
            }
        }

        [DefaultSettingValue(""), UserScopedSetting, DebuggerNonUserCode]
        public string LastImagePath
        {
            get
            {
                return (string)this["LastImagePath"];
            }
            set
            {
                this["LastImagePath"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("c:\\temp\\media"), DebuggerNonUserCode]
        public string MediaFolder
        {
            get
            {
                return (string)this["MediaFolder"];
            }
            set
            {
                this["MediaFolder"] = value;
            }
        }

        [DefaultSettingValue("Help\\Controller.chm"), UserScopedSetting, DebuggerNonUserCode]
        public string HelpPath
        {
            get
            {
                return (string)this["HelpPath"];
            }
            set
            {
                this["HelpPath"] = value;
            }
        }

        [DefaultSettingValue("Help\\Controller.pdf"), UserScopedSetting, DebuggerNonUserCode]
        public string ManualPath
        {
            get
            {
                return (string)this["ManualPath"];
            }
            set
            {
                this["ManualPath"] = value;
            }
        }
    }
}
