using System.Collections.Generic;
using SPACommon;
using SPACommon.Objects;
using SPACommon.Data;
using SPAInternal.Controls;
using System.Windows.Controls;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Stores all Belrovel based system objects used to create data package for SPA core engine.
    /// </summary>
    public class ScoringInputItems
    {
        /// <summary>
        /// Stores all extracted project tasks as projects are added to analysis set
        /// </summary>
        public Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> ExtractedTasksByProject { get; set; }

        /// <summary>
        /// Stores all application reports that are managed in the report management UI
        /// </summary>
        public List<ReportSetItem> ReportItems { get; set; }

        /// <summary>
        /// Stores all data validation rules that are selected for use in the application UI
        /// </summary>
        public List<Criteria> CriteriaList { get; set; }

        /// <summary>
        /// Stores all SPA valid filter definitions
        /// </summary>
        public List<FilterItem> SPAFilters { get; set; }

        /// <summary>
        /// Stores the project information a custom user can enter a project file for analysis
        /// </summary>
        public Dictionary<string, ProjectInformation> ProjectInfo { get; set; }
        /// <summary>
        /// False by default.
        /// </summary>
        public bool JustificationEnabled { get; set; }
    }

}
