/*
 * Describes a UN/CEFACT IMS validation report to the report host through ISPAReport: a fixed
 * identity and text, no settings control, no initial setup, a plain-text renderer and internal
 * criteria. RunReport returns true without reading its task or score dictionaries, and the error
 * properties return their fields as initialised.
 */
using System.Collections.Generic;
using System.Windows.Controls;
using System.Xml.XPath;
using SPACommon;
using SPACommon.Objects;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using Microsoft.Win32;

using System.Xml.Schema;

namespace Reports
{
    public class UNCEFACTValidationReport : ISPAReport
    {
        private bool hadError = false;
        private string lastError = "";

        /// <summary>
        /// A constant identifier returned unchanged on every read.
        /// </summary>
        public string Id
        {
            get { return "{4E78FC49-44F0-407F-ADB5-0973CE4B3791}"; }
        }

        public bool IsProFeature
        {
            get { return false; }
        }

        public string ReportName
        {
            get { return "UN/CEFACT IMS Validation"; }
        }

        public string ReportDescription
        {
            get { return "A list of issues that cause a UN/CEFACT IMS project to fail validation."; }
        }

        public bool DisplayReport()
        {
            return true;
        }

        /// <summary>
        /// Returns true regardless of input, including null dictionaries or data.
        /// </summary>
        public bool RunReport(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data)
        {
            return true;
        }

        public bool HadError
        {
            get { return this.hadError; }
        }

        public string LastError
        {
            get { return this.lastError; }
        }

        public bool HasCustomReportSettingsControl
        {
            get { return false; }
        }

        /// <summary>
        /// Returns null for every id, matching HasCustomReportSettingsControl being false.
        /// </summary>
        public UserControl GetCustomReportSettingsControl(string id)
        {
            return null;
        }

        public bool NeedsReportSettings
        {
            get { return false; }
        }

        public bool BuiltInRenderer
        {
            get { return false; }
        }

        /// <summary>
        /// Builds a new one-item list on each read, so a caller that changes the returned list does
        /// not affect later reads.
        /// </summary>
        public List<string> SupportedRenderers
        {
            get
            {
                var out1 = new List<string>();
                 out1.Add("{D52D2FF2-3053-4C59-854E-8557A36B6ABD}"); // Plain Text
                return out1;
            }
        }

        /// <summary>
        /// FinalOutputs, GetReportCriteria and DefaultRenderers return null rather than empty
        /// lists, so callers must check for null before iterating.
        /// </summary>
        public List<OutputDefinition> FinalOutputs
        {
            get { return null; }
        }

        public bool RequiresReportItems
        {
            get { return false; }
        }

        public bool HasInternalCriteria
        {
            get { return true; }
        }

        public List<Criteria> GetReportCriteria(string id)
        {
            return null;
        }

        public bool ReportHandlesScore
        {
            get { return false; }
        }

        public bool RequiresInitialSetup
        {
            get { return false; }
        }

        /// <summary>
        /// Reports success without saving anything, since RequiresInitialSetup is false.
        /// </summary>
        public bool SaveInitialSettings(string id)
        {
            return true;
        }

        public object GetInitialSettings(string id)
        {
            return null;
        }

        public List<string> DefaultRenderers
        {
            get { return null; }
        }
    }
}
