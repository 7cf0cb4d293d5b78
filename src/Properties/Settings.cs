using System.Configuration;

namespace PFS.Properties
{
    /// <summary>
    /// The user's program settings, kept per user by the framework's settings store: the folder
    /// the league data lives under and the colour theme. Empty means "not chosen".
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DataStoragePath
        {
            get { return (string)this["DataStoragePath"]; }
            set { this["DataStoragePath"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string Theme
        {
            get { return (string)this["Theme"]; }
            set { this["Theme"] = value; }
        }
    }
}
