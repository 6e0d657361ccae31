/*
 * Describes an Excel-based scorecard report to the host through ISPAReport flags and names.
 * RunReport and DisplayReport do no work and report success. The report declares no criteria of
 * its own, no custom settings panel and a single supported renderer id. FinalOutputs and both
 * initial-settings methods throw NotSupportedException; RequiresInitialSetup is false for this
 * report.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Microsoft.Office.Interop.Excel;
using SPACommon;
using SPACommon.Objects;

namespace Reports
{
    public class ExcelAnalyzerReport : ISPAReport
    {
        public string Id => "{BB8C54F1-B229-466b-AC29-BA078ECA14B8}";

        public bool IsProFeature => false;

        public string ReportName => "Excel Analyzer Scorecard";

        public string ReportDescription => "An Excel based report where the criteria and scores are formatted similarly to the Scorecard.";

        /// <summary>
        /// Ignores tasks, scores and data and returns true without touching hadError or lastError,
        /// so HadError stays false and LastError stays empty after a run.
        /// </summary>
        public bool RunReport( Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data )
        {
            return true;
        }

        private bool hadError = false;
        public bool HadError => hadError;

        private string lastError = "";
        public string LastError => lastError;

        public bool NeedsReportSettings => true;

        public bool BuiltInRenderer => false;

        /// <summary>
        /// Builds a new one-item list on every read, so changes a caller makes to it are not kept.
        /// </summary>
        public List<string> SupportedRenderers => new List<string> { "{19400320-6CD8-41a6-B720-46D93CD36491}" };

        public bool HasCustomReportSettingsControl => false;

        public UserControl GetCustomReportSettingsControl( string id )
        {
            return null;
        }

        public bool DisplayReport()
        {
            return true;
        }

        public bool RequiresReportItems => true;

        /// <summary>
        /// Every read throws.
        /// </summary>
        public List<OutputDefinition> FinalOutputs => throw new NotSupportedException();

        public bool HasInternalCriteria => false;

        public bool ReportHandlesScore => false;

        /// <summary>
        /// Returns null rather than an empty list for any id, so a caller that loops over the
        /// result needs a null check.
        /// </summary>
        public List<Criteria> GetReportCriteria( string id )
        {
            return null;
        }

        public bool RequiresInitialSetup => false;

        public bool SaveInitialSettings( string id )
        {
            throw new NotSupportedException();
        }

        public object GetInitialSettings( string id )
        {
            throw new NotSupportedException();
        }

        public List<string> DefaultRenderers => null;
    }
}
