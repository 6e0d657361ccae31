/*
 * Implements the report interface for a schedule comparison report whose run and display steps
 * return true without using their arguments. All other members are constants: one renderer id
 * labelled Word, no report settings, no report items, no internal criteria, and a flag saying the
 * report handles scoring itself.
 */
using System;
using System.Windows.Controls;
using SPACommon;

namespace Reports
{
    public class ScheduleCompareReport : ISPAReport
    {
        #region Members
        private bool hadError;
        #endregion

        #region Methods

        /// <summary>
        /// Returns true without displaying anything.
        /// </summary>
        public bool DisplayReport()
        {
            return true;
        }

        /// <summary>
        /// The tasks, scores and data are never read, so any input, even null, yields true.
        /// </summary>
        public bool RunReport(System.Collections.Generic.Dictionary<SPACommon.Objects.ExtractedTaskInformation, System.Collections.Generic.List<SPACommon.IBelrovelTask>> tasks, System.Collections.Generic.Dictionary<SPACommon.Objects.ExtractedTaskInformation, System.Collections.Generic.List<SPACommon.Objects.Score>> scores, object data)
        {
            return true;
        }
        #endregion

        #region ISPAReport Members

        public string Id
        {
            // The GUID is written inline here, while ComparisonReport takes its id from
            // ReportTypeIds.
            get { return "{86B098B3-43ED-41E8-BCC6-6CD3F644C748}"; }
        }

        public bool IsProFeature
        {
            get { return false; }
        }

        public string ReportName
        {
            get { return "Schedule Comparison"; }
        }

        public string ReportDescription
        {
            get { return "A report that finds differences between two schedules."; }
        }

        public bool HadError
        {
            get { return hadError; }
        }

        string lastError = "";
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

        /// <summary>
        /// False here, so the settings-control members returning false and null are consistent with
        /// no settings being asked for.
        /// </summary>
        public bool NeedsReportSettings
        {
            get { return false; }
        }

        public bool BuiltInRenderer
        {
            get { return false; }
        }

        public System.Collections.Generic.List<string> SupportedRenderers
        {
            get {
                // A new one-item list is built on every read, so changes a caller makes to it are
                // not seen by later reads.
                return new System.Collections.Generic.List<string> {
					"{29E61E3C-7F8A-433A-BF45-15F36A4C5867}"    //Word
                };
            }
        }

        public System.Collections.Generic.List<SPACommon.Objects.OutputDefinition> FinalOutputs
        {
            get { throw new NotImplementedException(); }
        }

        /// <summary>
        /// False, the reverse of ComparisonReport, which requires report items.
        /// </summary>
        public bool RequiresReportItems { get { return false; } }

        public bool HasInternalCriteria
        {
            get { return false; }
        }

        public System.Collections.Generic.List<SPACommon.Objects.Criteria> GetReportCriteria(string id)
        {
            return null;
        }

        public bool RequiresInitialSetup
        {
            get { return false; }
        }

        public bool ReportHandlesScore
        {
            // True here while ComparisonReport returns false, so the two reports differ in who
            // handles scoring.
            get { return true; }
        }

        public bool SaveInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        public object GetInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        public System.Collections.Generic.List<string> DefaultRenderers
        {
            // Null rather than an empty list, so no default renderer is given.
            get { return null; }
        }

        #endregion
    }
}
