/*
 * Persists per-user settings through ApplicationSettingsBase: each property reads and writes its
 * named entry through the base indexer, and its attribute gives the value used until a saved one
 * exists. Default is one shared, synchronized instance; changes stay in memory until Save is
 * called.
 */
namespace soldatec.Properties
{
    /// <summary>User settings read and saved by Form1 and Form4.</summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized wraps the instance so its members can be used from several threads.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("3")]
        public int workFps
        {
            // The default text is converted to the property's type, int here, when no saved value
            // exists.
            get { return ((int)(this["workFps"])); }
            set { this["workFps"] = value; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public string ccpu
        {
            // Holds the registration code that Form4 stores, which is written only when non-empty
            // after trimming.
            get { return ((string)(this["ccpu"])); }
            set { this["ccpu"] = value; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("闻道动图")]
        public string impress
        {
            get { return ((string)(this["impress"])); }
            set { this["impress"] = value; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("")]
        public string yourcpu
        {
            get { return ((string)(this["yourcpu"])); }
            set { this["yourcpu"] = value; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public string service
        {
            get { return ((string)(this["service"])); }
            set { this["service"] = value; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("300")]
        public int times
        {
            get { return ((int)(this["times"])); }
            set { this["times"] = value; }
        }
    }
}
