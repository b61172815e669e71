using System.Configuration;

namespace XGSLab.Properties
{
    /// <summary>
    /// The user settings of the program, kept by the .NET settings provider between sessions.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static readonly Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The skin name; "Default" stands for the program's own skin.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Default")]
        public string XN
        {
            get { return (string)this["XN"]; }
            set { this["XN"] = value; }
        }

        /// <summary>The unit system, the name of a ProjectUnits value.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("Metric")]
        public string FN
        {
            get { return (string)this["FN"]; }
            set { this["FN"] = value; }
        }

        /// <summary>The language of the texts, a culture name.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string NN
        {
            get { return (string)this["NN"]; }
            set { this["NN"] = value; }
        }
    }
}
