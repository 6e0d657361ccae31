/*
 * Implements ISPAReport for a report that computes nothing itself. RunReport and DisplayReport
 * return true without touching their inputs, and the error fields are never changed, so HadError
 * stays false and LastError stays empty. The report declares that it needs report settings and
 * report items, has no built-in renderer, and names one supported renderer by its ID.
 */
using System;
using System.Collections.Generic;
using SPACommon;
using System.Windows.Controls;
using SPACommon.Objects;

namespace Reports
{
    public class Scorecard : ISPAReport
    {
		private string lastError = "";
        private bool hadError = false;

        #region ISPAReport Members

        public string Id
        {
            get { return "{CEC25E60-6D04-49c1-B167-18C2A7500731}"; }
        }

        public bool IsProFeature
        {
            get { return false; }
        }
        
        public string ReportName
        {
            get { return "Scorecard"; }
        }

        public string ReportDescription
        {
            get { return "A simple list of items displayed in the standard Belrovel scorecard format."; }
        }

        public bool DisplayReport()
        {
            // Returns true with no side effects.
            return true;
        }

        public bool RunReport(
            Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks,
            Dictionary<ExtractedTaskInformation, List<Score>> scores,
			object data)
        {
            // The tasks, scores and data arguments are ignored, so any input, empty or not, gives
            // true.
            return true;
        }

        #endregion

        #region ISPAReport Members

        public bool HadError
        {
            get { return hadError; }
        }

        public string LastError
        {
            get { return lastError; }
        }

        public bool HasCustomReportSettingsControl
        {
            get { return false; }
        }

        public UserControl GetCustomReportSettingsControl(string id)
        {
            return null;
        }


        #endregion

        #region ISPAReport Members


        public bool NeedsReportSettings
        {
            get { return true; }
        }

        #endregion

        #region ISPAReport Members

        public bool BuiltInRenderer
        {
            // Returns false, where the Hard Constraints report returns true.
            get { return false; }
        }

        #endregion

        #region ISPAReport Members

        public List<string> SupportedRenderers
        {
            // A new list is built on every read, so a caller that changes it does not affect later
            // reads.
            get { return new List<string>() { "{7E77349D-E33D-4458-9736-63CA183E5F8F}" }; }
        }

        #endregion

        #region ISPAReport Members


        public List<OutputDefinition> FinalOutputs
        {
            // Any read of this property throws NotImplementedException, and RunReport never
            // produces outputs for it.
            get { throw new NotImplementedException(); }
        }

        public bool RequiresReportItems
        {
            get { return true; }
        }
        #endregion

        #region ISPAReport Members


        public bool HasInternalCriteria
        {
            get { return false; }
        }

        /// <summary>
        /// Returns a list of <see cref="SPACommon.Objects.Criteria"/> used by the report.
        /// </summary>
        /// <returns>List of <see cref="SPACommon.Objects.Criteria"/> objects
        /// (or null if not defined for the report).</returns>
        /// <param name="id">The ID of the report item to get criteria for.</param>
        public List<SPACommon.Objects.Criteria> GetReportCriteria(string id)
        {
            return null;
        }


        #endregion

        #region ISPAReport Members


        public bool RequiresInitialSetup
        {
            get { return false; }
        }

        /// <summary>
        /// Gets a value indicating whether or not the report should handle the
        /// scoring of items (true) or if the report host framework should handle the
        /// scoring of report items (false).
        /// </summary>
        public bool ReportHandlesScore
        {
            get { return false; }
        }

        #endregion

        #region ISPAReport Members

        public bool SaveInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        public object GetInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        #endregion

        #region ISPAReport Members


        public List<string> DefaultRenderers
        {
            // Returns null rather than an empty list, so callers must check for null before
            // enumerating it.
            get { return null; }
        }
        #endregion
    }
}
