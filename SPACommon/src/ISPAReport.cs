using System;
using System.Collections.Generic;
using System.Windows.Controls;
using SPACommon.Objects;

namespace SPACommon
{
    /// <summary>
    /// SPA Report interface, used to universally recognize a report based plugin
    /// </summary>
    public interface ISPAReport
    {
        /// <summary>
        /// Stable identifier of the report plugin, used where one report must be told apart from
        /// the others, such as the id passed to the settings and criteria calls below.
        /// </summary>
        string Id { get; }
        string ReportName { get; }
        string ReportDescription { get; }
        /// <summary>
        /// Marks the report as belonging to the paid feature set; the host decides whether the
        /// report is offered.
        /// </summary>
        bool IsProFeature { get; }
        /// <summary>
        /// When data is required, this is the type of data required
        /// </summary>        
        bool RunReport(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, Object data);
        

        /// <summary>
        /// does this report require the report items screen
        /// </summary>
        bool RequiresReportItems { get; }

        /// <summary>
        /// does this report require the view reporting screens
        /// </summary>
        bool NeedsReportSettings { get; }
        /// <summary>
        /// When true, the host can request a control from GetCustomReportSettingsControl for the
        /// given report id; when false, that call is not expected to return anything useful.
        /// </summary>
        bool HasCustomReportSettingsControl { get; }
        UserControl GetCustomReportSettingsControl(string id);
        /// <summary>
        /// Says whether the report draws its own output instead of going through the renderers
        /// listed in SupportedRenderers.
        /// </summary>
        bool BuiltInRenderer { get; }
        List<OutputDefinition> FinalOutputs { get; }

        /// <summary>
        /// Renderer ids this report can send output to; DefaultRenderers is expected to be a subset
        /// of these.
        /// </summary>
        List<string> SupportedRenderers { get; }
        List<string> DefaultRenderers { get; }

        /// <summary>
        /// error status
        /// </summary>
        bool HadError { get; }
        /// <summary>
        /// Message that goes with HadError; it only has meaning while HadError is true.
        /// </summary>
        string LastError { get; }

        /// <summary>
        /// does this report use internal critieria (ie: user doesnt need to define any)
        /// </summary>
        bool HasInternalCriteria { get; }

        /// <summary>
        /// When true, the report does its own scoring, and the criteria from GetReportCriteria are
        /// used instead of criteria the user defines.
        /// </summary>
        bool ReportHandlesScore { get; }
        List<Criteria> GetReportCriteria(string id);

        /// <summary>
        /// Does this report need initial setup before a user can view/use it
        /// </summary>
        bool RequiresInitialSetup { get; }        
        /// <summary>
        /// Saving and reading the initial settings are keyed by the same id, so a value stored
        /// under one id is read back only through that same id.
        /// </summary>
        bool SaveInitialSettings(string id); 
        Object GetInitialSettings(string id);

        /// <summary>
        /// Shows the report after RunReport has produced its results.
        /// </summary>
        bool DisplayReport();
    }
}
