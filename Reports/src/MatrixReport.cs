namespace Reports
{
    using System.Collections.Generic;
    using System.Windows.Controls;
    using Reports.ViewModel;
    using SPACommon;
    using SPACommon.Objects;
    using SPAInternal;

    /// <summary>
    /// Matrix report: a cross table of two criteria. It has no custom settings control, no internal
    /// criteria and no default renderers.
    /// </summary>
    public class MatrixReport : ISPAReport
    {
        /// <summary>
        /// Starts false and keeps that value unless something in this class sets it.
        /// </summary>
        private bool hadError;
        private string lastError = string.Empty;

        #region Properties

        /// <summary>
        /// Gets the id for this report.
        /// </summary>
        public string Id
        {
            get { return ReportTypeIds.MatrixId; }
        }

        /// <summary>
        /// Gets a value indicating whether or not the report is pro or not.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance is pro feature; otherwise, <c>false</c>.
        /// </value>
        public bool IsProFeature
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the name of the report.
        /// </summary>
        /// <value>The name of the report.</value>
        public string ReportName
        {
            get { return "Matrix"; }
        }

        /// <summary>
        /// Gets the report description.
        /// </summary>
        public string ReportDescription
        {
            get { return "A table based report where the results of two criteria are cross sectioned."; }
        }

        /// <summary>
        /// Gets a value indicating whether [had error].
        /// </summary>
        /// <value><c>true</c> if [had error]; otherwise, <c>false</c>.</value>
        public bool HadError
        {
            get { return this.hadError; }
        }

        /// <summary>
        /// Gets the last error.
        /// </summary>
        /// <value>The last error.</value>
        public string LastError
        {
            get { return this.lastError; }
        }

        public bool NeedsReportSettings
        {
            get { return true; }
        }

        #region ISPA Related Methods
        /// <summary>
        /// This is false, which matches GetCustomReportSettingsControl returning null.
        /// </summary>
        public bool HasCustomReportSettingsControl
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the custom report settings control.
        /// </summary>
        public UserControl GetCustomReportSettingsControl(string id)
        {
            return null;
        }


        public bool BuiltInRenderer
        {
            get { return false; }
        }

        /// <summary>
        /// Gets the supported renderers.
        /// </summary>
        /// <value>The supported renderers.</value>
        public List<string> SupportedRenderers
        {
            // A new list is built on every read, so a caller that changes it does not affect later
            // reads.
            get
            {
                return new List<string>() { "{50B01824-30A3-453c-8E3B-B6A9690840F9}", "{6F7CCEF9-C347-4e4a-9009-1C9F2D3470CF}", "{92E010F0-5618-4c00-B5B4-39D58A4E1894}", "{6C818566-AED2-43eb-B7ED-43518425623C}" };
            }
        }

        /// <summary>
        /// Gets a value indicating whether [requires report items].
        /// </summary>
        /// <value>
        /// 	<c>true</c> if [requires report items]; otherwise, <c>false</c>.
        /// </value>
        public bool RequiresReportItems
        {
            get { return true; }
        }

        /// <summary>
        /// This report does not have internal criteria.
        /// </summary>
        public bool HasInternalCriteria
        {
            get { return false; }
        }

        /// <summary>
        /// This returns null rather than an empty list, in line with HasInternalCriteria being
        /// false. Callers must handle null.
        /// </summary>
        public List<SPACommon.Objects.Criteria> GetReportCriteria(string id)
        {
            return null;
        }

        /// <summary>
        /// Gets a value indicating whether [report handles score].  Some of the reports
        /// do their own scoring for various reasons, so this will be how we decide that
        /// someone has already scored it or not.
        /// </summary>
        public bool ReportHandlesScore
        {
            // This is false, so scoring is left to the caller.
            get { return false; }
        }

        /// <summary>
        /// These are different that the other settings in that they should only need to be
        /// shown once when the report is first run.  There would be no reason to display them
        /// ever again unless if the user specifically decides to access them again through
        /// a menu item or something.
        /// </summary>
        public bool RequiresInitialSetup
        {
            get { return false; }
        }

        public List<OutputDefinition> FinalOutputs
        {
            get { throw new System.NotImplementedException(); }
        }

        public bool SaveInitialSettings(string id)
        {
            throw new System.NotImplementedException();
        }

        public object GetInitialSettings(string id)
        {
            throw new System.NotImplementedException();
        }

        /// <summary>
        /// This is null, not empty, so callers must check for null before they enumerate it.
        /// </summary>
        public List<string> DefaultRenderers
        {
            get
            {
                return null;
            }
        }
        #endregion

        #endregion

        /// <summary>
        /// Runs the report.  This is the main method of the report.
        /// </summary>
        public bool RunReport(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data)
        {
            return true;
        }

        /// <summary>
        /// Displays the report.
        /// </summary>
        public bool DisplayReport()
        {
            return true;
        }
    }
}
