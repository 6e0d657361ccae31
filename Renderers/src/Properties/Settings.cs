using System.Configuration;

namespace Renderers.Properties
{
    /// <summary>
    /// User settings of the renderers: whether the scorecard shows its coach tip, and how many
    /// times it has been shown.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("True")]
        public bool ShowCoachTip
        {
            get { return (bool)this["ShowCoachTip"]; }
            set { this["ShowCoachTip"] = value; }
        }

        [UserScopedSetting]
        [DefaultSettingValue("0")]
        public int CoachCallOutCount
        {
            get { return (int)this["CoachCallOutCount"]; }
            set { this["CoachCallOutCount"] = value; }
        }
    }
}
