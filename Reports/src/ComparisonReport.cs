/*
 * Implements the report interface for a comparison report whose run and display steps report
 * success without touching the task, score or data arguments. The rest of the class is fixed
 * metadata the caller can read: the report needs settings and report items, has no custom settings
 * control and no internal criteria, and offers four renderer ids with no defaults.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Reports.ViewModel;
using SPACommon;
using SPACommon.Objects;
using SPAInternal;

namespace Reports
{
    public class ComparisonReport : ISPAReport
    {
        #region Members
        private bool hadError;
        #endregion

        #region Methods

        /// <summary>
        /// Nothing is shown or built here; the method only returns true.
        /// </summary>
        public bool DisplayReport()
        {
            return true;
        }

        /// <summary>
        /// The tasks, scores and data arguments are ignored, and success is returned for any input,
        /// including null or empty dictionaries.
        /// </summary>
        public bool RunReport(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data)
        {
            return true;

        }
        #endregion

        public string Id
        {
            // The id comes from the shared ReportTypeIds constant, while ScheduleCompareReport
            // writes its GUID inline.
            get { return ReportTypeIds.ComparisonId; }
        }

        public bool IsProFeature
        {
            get { return false; }
        }

        public string ReportName
        {
            get { return "Comparison"; }
        }

        public string ReportDescription
        {
            get { return "A table based report where the results of two or more files are displayed."; }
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

        /// <summary>
        /// Settings are required, but no custom control supplies them:
        /// HasCustomReportSettingsControl is false and GetCustomReportSettingsControl returns null
        /// for any id.
        /// </summary>
        public bool NeedsReportSettings
        {
            get { return true; }
        }

        public bool HasCustomReportSettingsControl
        {
            get { return false; }
        }

        public UserControl GetCustomReportSettingsControl(string id)
        {
            return null;
        }

        public bool BuiltInRenderer
        {
            get { return false; }
        }

        public List<string> SupportedRenderers
        {
            get
            {
                // Each read builds a new list, so a caller that edits it does not change what
                // later reads return; the fourth id carries no label.
                return new List<string> { 
                "{50B01824-30A3-453c-8E3B-B6A9690840F9}",   //Quanenia
                "{6F7CCEF9-C347-4e4a-9009-1C9F2D3470CF}",   //Excel
                "{92E010F0-5618-4c00-B5B4-39D58A4E1894}",   //MS Project
                "{6C818566-AED2-43eb-B7ED-43518425623C}",
                };
            }
        }

        /// <summary>
        /// True here, the reverse of ScheduleCompareReport.
        /// </summary>
        public bool RequiresReportItems 
        { get { return true; ; } }

        public List<OutputDefinition> FinalOutputs
        {
            get { throw new NotImplementedException(); }
        }

        public bool HasInternalCriteria
        {
            get { return false; }
        }

        public bool ReportHandlesScore
        {
            get { return false; }
        }

        /// <summary>
        /// Returns null rather than an empty list for every id, matching HasInternalCriteria being
        /// false.
        /// </summary>
        public List<Criteria> GetReportCriteria(string id)
        {
            return null;
        }

        public bool RequiresInitialSetup
        {
            get { return false; }
        }

        public bool SaveInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        public object GetInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Null, not an empty list, so callers get no default renderer from this report.
        /// </summary>
        public List<string> DefaultRenderers
        {
            get { return null; }
        }
    }
}
