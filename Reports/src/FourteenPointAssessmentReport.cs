/*
 * Presents the "14 Point Assessment" report to the host through ISPAReport, answering almost every
 * member with a constant. RunReport takes the task and score dictionaries, does no work with them
 * and returns true, while ReportHandlesScore reports true. The report offers no settings control,
 * no criteria and no initial setup, and it lists one renderer identifier. FinalOutputs and both
 * initial-settings methods throw NotSupportedException.
 */
using System;
using System.Collections.Generic;
using SPACommon;
using SPACommon.Objects;
using SPACommon.Services;
using SPACommon.Enums;
using System.Windows.Controls;
using SPACommon.Extensions;

namespace Reports
{
    public class FourteenPointAssessmentReport : ISPAReport
    {
        private bool hadError = false;

        public string Id
        {
            get
            {
                // Constant GUID-form identifier, distinct from the one LongestPathReport returns.
                return "{284C407F-49D9-4722-997C-FDCF619552FD}";
            }
        }

        public bool IsProFeature
        {
            get { return false; }
        }

        public string ReportName
        {
            get { return "14 Point Assessment"; }
        }

        public string ReportDescription
        {
            get { return "A report that scores a schedule using 14 different criteria."; }
        }

        public bool DisplayReport()
        {
            return true;
        }

        /// <summary>
        /// Ignores all three arguments and returns true as success.
        /// </summary>
        public bool RunReport(Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data)
        {
            return true;
        }

        public bool HadError
        {
            get { return hadError; }
        }

        private string lastError = "";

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

        public bool NeedsReportSettings
        {
            get { return false; }
        }

        public bool BuiltInRenderer
        {
            get 
            {
                return false;
            }
        }

        /// <summary>
        /// Builds a new one-item list on each read, so a caller that changes the returned list does
        /// not affect later reads.
        /// </summary>
        public List<string> SupportedRenderers
        {
            get
            {
                List<string> supportedRenderers = new List<string>();

                supportedRenderers.Add("{53702BA8-19A4-4914-B06B-ADCB7F8D97C0}");

                return supportedRenderers;
            }
        }

        public List<OutputDefinition> FinalOutputs
        {
            // Any read throws, so callers must not query this property for this report.
            get { throw new NotSupportedException(); }
        }


        public bool RequiresReportItems
        {
            get { return false; }
        }

        public bool HasInternalCriteria
        {
            get { return false; }
        }

        /// <summary>
        /// Returns null rather than an empty list, in line with HasInternalCriteria returning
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

        public bool ReportHandlesScore
        {
            get { return true; }
        }

        public bool SaveInitialSettings(string id)
        {
            // Both initial-settings methods throw; RequiresInitialSetup returning false tells
            // callers not to use them.
            throw new NotSupportedException();
        }

        public object GetInitialSettings(string id)
        {
            throw new NotSupportedException();
        }

        public List<string> DefaultRenderers
        {
            // Returns null rather than an empty list, so callers must check for null before using
            // it.
            get { return null; }
        }
    }
}
