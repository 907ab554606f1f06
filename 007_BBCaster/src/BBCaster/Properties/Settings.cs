/*
 * Gives typed access to one user-scoped setting, LastCaptureSize, through the shared synchronized
 * Default instance; the getter casts the stored value, which is 0 by 0 until another is set.
 */
namespace BBCaster.Properties
{
    using System.Configuration;
    using System.Diagnostics;
    using System.Drawing;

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
    }
}
