using System;
using System.Collections.Generic;
using SPACommon;
using Reports.Properties;
using System.Windows.Controls;
using System.Windows;
using SPA.Reports.ViewModel;
using SPACommon.Util;
using SPAInternal;

namespace Reports {
    /// <summary>
    /// Report type meant to flag circular task dependencies. RunReport returns true without reading
    /// its inputs, so no cycle is reported.
    /// </summary>
    public class CircularDependencyReport : ISPAReport {
        #region ISPAReport Members

        //this is the unique identifier of this report type. should be a GUID
        //and not change.
        public string Id
        {
            // Fixed GUID that identifies this report type and must not change. It is written
            // inline here, unlike SimpleListReport, which reads its id from ReportTypeIds.
            get { return "{BB87F800-859E-48F0-8818-16FFD6AE5F93}"; }
        }

        public bool IsProFeature
        {
            get { return false; } 
        }

        //the name of this report type
        public string ReportName
        {
            get { return "Circular Dependency"; }
        }

        //the description of this report type
        public string ReportDescription
        {
            get { return "A report that detects circular dependencies."; }
        }

        //the method to open and display the report to the
        //user
        public bool DisplayReport()
        {
            return true;
        }

        //the method to run the report and save the
        //results to disk
        public bool RunReport(Dictionary<SPACommon.Objects.ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<SPACommon.Objects.ExtractedTaskInformation, List<SPACommon.Objects.Score>> scores, object data) {
            // Returns true whether tasks or scores are null or empty, because neither is read.
            return true;
        }

        //true, if it had an error.
        bool hadError = false;
        public bool HadError {
            get {
                return hadError;
            }
        }

        //a string for the last error return the error that the
        //user should see
        private string lastError = "";
        public string LastError {
            get {
                return lastError;
            }
        }

        //if this is true, then the GUI designer will expect a form instead of the default
        //list of criteria and final outputs
        public bool HasCustomReportSettingsControl {
            get { return false; }
        }

        //method of grabbing the UI to display in the GUI designer for
        //this report type
        public System.Windows.Controls.UserControl GetCustomReportSettingsControl(string id) {
            return null;
        }

        //set true if the report requires any report settings such
        //as report name, directory, etc
        public bool NeedsReportSettings {
            // False, so the designer asks for no report name or directory for this report.
            get { return false; }
        }

        //set true if it uses the IBelrovelTask built in rendering system
        public bool BuiltInRenderer {
            get { return false; }
        }

        //the set of either built in renderers that this report supports
        //or IBelrovelTask ids of belrovel renderers that this report
        //supports [ie. {50B01824-30A3-453c-8E3B-B6A9690840F9} for Microsoft Project Interop]
        public List<String> SupportedRenderers {
            // Only the one importer id in the returned list is supported. Every other id shown in
            // the comments is excluded.
            get {
                //{8D2ED04A-31EE-4298-A002-F2F53EAF377E} = excel interop
                //{50B01824-30A3-453c-8E3B-B6A9690840F9} = msp interop
                //{5FB99D90-30F3-4828-BFCD-C4396BF6F463} = star net
                //{59E252D2-1FD2-41a3-875D-A9AD78DE9EF1} = explore time
                //{9AFE8AA0-D8A9-4fb0-8C0E-6FFB79240209} = commands
                //{50B01824-30A3-453c-8E3B-B6A9690840F9} = MSP
				//{6F7CCEF9-C347-4e4a-9009-1C9F2D3470CF} = explore time V2
                //{92E010F0-5618-4c00-B5B4-39D58A4E1894} = commands/delMatchOpenMpp
				//{7E77349D-E33D-4458-9736-63CA183E5F8F} = primavera primitive
                //{6C818566-AED2-43eb-B7ED-43518425623C} = primavera api
                return new List<String>() { "{5FB99D90-30F3-4828-BFCD-C4396BF6F463}" };
                
            }
        }

        //the final outputs that this report type will generate. may return null
        public List<SPACommon.Objects.OutputDefinition> FinalOutputs {
            // Throws on every read, so callers must not read this property.
            get { throw new NotImplementedException(); }
        }

        //true if the intended project importer must extract
        //reportitems
        public bool RequiresReportItems
        {
            // False, so importers need not extract report items for this report.
            get { return false; }
        }

        //true if the report needs to pull its own score and criteria
        //not all reports will use this at run time
        public bool HasInternalCriteria
        {
            get { return false; }
        }

        //returns the selected criteria by a user in the GUI designer
        public List<SPACommon.Objects.Criteria> GetReportCriteria(string id) {
         return null;
        }

        //true, if the report requires initial setup for
        //the id that the gui designer will be configuring
        public bool RequiresInitialSetup {
            get { return false; }
        }

        //true, if the report handles setting the score itself
        //at run time
        public bool ReportHandlesScore
        {
            // True, meaning this report sets the score itself at run time, unlike
            // SimpleListReport.
            get { return true; }
        }

        //true, if you want to save the initial settings
        //this will then call, GetInitialSettings, when an analysis
        //file is saved, so you probably want to call this before
        //ever changing an item that needs SAVING via GetReportCriteria
        //This is only called if RequiresInitialSetupFile is true
        public bool SaveInitialSettings(string id) {
            // Throws for every id; RequiresInitialSetup is false, so this should not be reached.
            throw new NotImplementedException();
        }

        //the raw object that will be serialized/desirialized to hold your setting
        public object GetInitialSettings(string id) {
            throw new NotImplementedException();
        }

        /// <summary>
        /// not supported by Belrovel, if you return non-null then first one
        /// will be used to render.
        /// </summary>
        public List<string> DefaultRenderers {
            get {
                // Null, so no default renderer is picked for this report.
                return null;
            }
        }

        #endregion
    }
}
