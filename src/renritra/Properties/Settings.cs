namespace renritra.Properties
{
    /// <summary>
    /// The user setting that Form1_Load reads. Its group is soldatec's settings, where the registration
    /// window (soldatec's Form4) stores the code typed in renritra.
    /// </summary>
    internal sealed partial class Settings : System.Configuration.ApplicationSettingsBase
    {
        public Settings()
        {
            Context["GroupName"] = "soldatec.Properties.Settings";
        }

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
