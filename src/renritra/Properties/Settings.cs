namespace renritra.Properties
{
    /// <summary>The user setting that Form1_Load reads; the default is also in App.config.</summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        private static Settings defaultInstance = ((Settings)(System.Configuration.ApplicationSettingsBase.Synchronized(new Settings())));

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [System.Configuration.UserScopedSettingAttribute()]
        [System.Configuration.DefaultSettingValueAttribute("0")]
        public string ccpu
        {
            get { return ((string)(this["ccpu"])); }
            set { this["ccpu"] = value; }
        }
    }
}
