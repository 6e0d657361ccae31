/*
 * Stores the longest-path options: whether to use the baseline, whether to show a single path, a
 * start and end date, flags for using the project start, project end or a selected task, and three
 * application strings.
 */
using System;

using SPA.Tools.criticalpath;
using SPA.pculib;
using SPACommon;
using System.Windows;
using SPA.Import;
using SPA.Tools.ViewModel;

namespace SPA.Tools.criticalpath
{
    public class LongestPathSettings
    {
        public bool LongestPathUseBaseline { get; set; }
        public bool LongestPathShowOnePath { get; set; }
        public DateTime LongestPathStartDate { get; set; }
        public DateTime LongestPathEndDate { get; set; }
        public bool LongestPathUseProjectStart{ get; set; }
        public bool LongestPathUseProjectEnd { get; set; }
        public bool LongestPathUseSelectedTask { get; set; }
        public string ApplicationDirectory{ get; set; }
        public string ApplicationTitle{ get; set; }
        public string ApplicationFolder{ get; set; }

        public LongestPathSettings Clone()
        {
            // MemberwiseClone makes a shallow copy. Every property is a bool, DateTime or string,
            // so changing a property on the copy leaves the source unchanged.
            return (LongestPathSettings)MemberwiseClone();
        }
    }
}
