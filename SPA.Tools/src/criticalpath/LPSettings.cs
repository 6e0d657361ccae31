using SPAInternal.Objects;

namespace SPA.Tools.criticalpath
{
    /// <summary>
    /// One longest path run as handed to the worker, and as kept per project in Config_LP.xml.
    /// </summary>
    public class LPSettings
    {
        public ProjectHistoryItem ProjectItem { get; set; }
        public string ApplicationFolder { get; set; }
        public LongestPathSettings Settings { get; set; }
        /// <summary>
        /// True when the path ends at the date in Settings rather than the project finish or a
        /// selected task.
        /// </summary>
        public bool UseSettingsEndDate { get; set; }
    }
}
