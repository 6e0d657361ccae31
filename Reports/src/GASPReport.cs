/*
 * Declares the GASP report to the host: it reports internal criteria, handles its own scoring and
 * lists one supported renderer id. RunReport resets the error state and returns true without
 * reading its arguments. The only stateful piece is the settings panel kept in reportSettings.
 * GetReportCriteria returns null, and FinalOutputs and the initial-settings methods throw
 * NotSupportedException.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using SPACommon;
using SPACommon.Objects;
using Microsoft.Office.Interop.Excel;
using Microsoft.Office.Interop.Word;
using SPACommon.Util;
using System.Windows;
using SPACommon.Interfaces;
using SPACommon.RenderInterfaces;
using DataTable = System.Data.DataTable;

namespace Reports
{
    /// <summary>
    /// The GASP report: it scores itself and hands its output to the GASP renderer, with its
    /// settings panel for the mapped fields and the EV method.
    /// </summary>
    public class GASPReport : ISPAReport
    {
        public string Id => "{EC00B7C4-8045-44E3-95A7-F9D8EDDCCFCA}";
        public string ReportName => "GASP Report";
        public string ReportDescription => "GASP Report";

        public bool IsProFeature => false;

        public bool RunReport( Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<ExtractedTaskInformation, List<Score>> scores, object data )
        {
            // Clears the error fields first, so HadError and LastError read after a run describe
            // only that run; nothing in this class sets them to an error afterwards.
            ClearError();
            return true;
        }

        private bool hadError = false;
        public bool HadError => hadError;

        private string lastError = "";
        public string LastError => lastError;

        public bool NeedsReportSettings => true;

        /// <summary>
        /// Null until the first GetCustomReportSettingsControl call; that method ignores its id
        /// argument, so one panel serves every id.
        /// </summary>
        private GASPReportSettings reportSettings;

        public bool HasCustomReportSettingsControl => true;

        /// <summary>
        /// Builds the settings panel lazily and then returns that same instance on every call, so
        /// edits made in it last between calls.
        /// </summary>
        public UserControl GetCustomReportSettingsControl( string id )
        {
            if( reportSettings == null )
            {
                reportSettings = new GASPReportSettings();
            }

            return reportSettings;
        }
        public bool BuiltInRenderer => false;

        /// <summary>
        /// A fresh one-item list is built on each read.
        /// </summary>
        public List<string> SupportedRenderers => new List<string> { "{D8B90455-1325-4AA8-90EF-21DA467614D3}" };

        public bool RequiresReportItems => false;

        public bool HasInternalCriteria => true;

        public bool ReportHandlesScore => true;

        public bool RequiresInitialSetup => false;

        public bool DisplayReport()
        {
            return true;
        }

        /// <summary>
        /// Reading this property always throws.
        /// </summary>
        public List<OutputDefinition> FinalOutputs => throw new NotSupportedException();

        /// <summary>
        /// Returns null for every id even though HasInternalCriteria is true, so a caller needs a
        /// null check.
        /// </summary>
        public List<Criteria> GetReportCriteria( string id )
        {
            return null;
        }

        public bool SaveInitialSettings( string id )
        {
            throw new NotSupportedException();
        }

        public object GetInitialSettings( string id )
        {
            throw new NotSupportedException();
        }

        public List<string> DefaultRenderers => null;

        /// <summary>
        /// Resets the two fields behind HadError and LastError to their initial values.
        /// </summary>
        private void ClearError()
        {
            hadError = false;
            lastError = "";
        }
    }
}
