using System;
using System.Collections.Generic;
using SPACommon;
using Reports.Properties;
using System.Windows.Controls;
using System.Windows;
using SPA.Reports.ViewModel;
using SPAInternal;

namespace Reports
{
    /// <summary>
    /// Report type that lists one row per criterion with its score. RunReport and DisplayReport
    /// always return true without writing or showing anything, so HadError stays false.
    /// </summary>
    public class SimpleListReport : ISPAReport
    {
        #region ISPAReport Members

        //this is the unique identifier of this report type. should be a GUID
        //and not change.
        public string Id
        {
            // Taken from the shared ReportTypeIds table rather than written inline, so this value
            // must stay the same wherever that table is used.
            get { return ReportTypeIds.SimpleListId; }
        }

        public bool IsProFeature
        {
            get { return false; }
        }

        //the name of this report type
        public string ReportName
        {
            get { return "Simple List"; }
        }

        //the description of this report type
        public string ReportDescription
        {
            get { return "A row based report where each criteria and corresponding score is listed left to right, one line per criteria."; }
        }

        //the method to run the report and save the
        //results to disk
        public bool RunReport(Dictionary<SPACommon.Objects.ExtractedTaskInformation, List<IBelrovelTask>> tasks, Dictionary<SPACommon.Objects.ExtractedTaskInformation, List<SPACommon.Objects.Score>> scores, object data)
        {
            // Returns true even when tasks or scores are empty or null, since neither argument is
            // read.
            return true;
        }

        //the method to open and display the report to the
        //user
        public bool DisplayReport()
        {
            return true;
        }

        //true, if it had an error.
        bool hadError = false;
        /// <summary>
        /// Nothing in this class ever sets hadError, so this always returns false.
        /// </summary>
        public bool HadError
        {
            get {
                return hadError; 
            }
        }

        //a string for the last error return the error that the
        //user should see
        private string lastError = "";
        public string LastError
        {
            get {
                return lastError;
            }
        }

        //set true if the report requires any report settings such
        //as report name, directory, etc
        public bool NeedsReportSettings
        {
            // True here, so the designer must collect settings such as report name and directory
            // before this report runs.
            get { return true; }
        }

        //set true if it uses the IBelrovelTask built in rendering system
        public bool BuiltInRenderer
        {
            get { return false; }
        }

        //the set of either built in renderers that this report supports
        //or IBelrovelTask ids of belrovel renderers that this report
        //supports [ie. {50B01824-30A3-453c-8E3B-B6A9690840F9} for Microsoft Project Interop]
        public List<string> SupportedRenderers
        {
            // Only the six ids in the returned list count as supported; the ids in the comments
            // that are missing from it are not. A new list is built on each get, so callers may
            // change it freely.
            get { 
                //{8D2ED04A-31EE-4298-A002-F2F53EAF377E} = excel interop
                //{50B01824-30A3-453c-8E3B-B6A9690840F9} = msp interop
                //{858012B2-1206-4516-A4C7-2BFEDC45A220} = msp com
                //{5FB99D90-30F3-4828-BFCD-C4396BF6F463} = star net
                //{59E252D2-1FD2-41a3-875D-A9AD78DE9EF1} = explore time
                //{9AFE8AA0-D8A9-4fb0-8C0E-6FFB79240209} = commands
                //{50B01824-30A3-453c-8E3B-B6A9690840F9} = MSP
                //{6F7CCEF9-C347-4e4a-9009-1C9F2D3470CF} = explore time V2
                //{92E010F0-5618-4c00-B5B4-39D58A4E1894} = commands/delMatchOpenMpp
                //{7E77349D-E33D-4458-9736-63CA183E5F8F} = primavera primitive
                //{6C818566-AED2-43eb-B7ED-43518425623C} = primavera api
                return new List<string>() { "{50B01824-30A3-453c-8E3B-B6A9690840F9}", "{858012B2-1206-4516-A4C7-2BFEDC45A220}",
			"{6F7CCEF9-C347-4e4a-9009-1C9F2D3470CF}", "{92E010F0-5618-4c00-B5B4-39D58A4E1894}",
			"{7E77349D-E33D-4458-9736-63CA183E5F8F}", "{6C818566-AED2-43eb-B7ED-43518425623C}" };
            }
        }

        //if this is true, then the GUI designer will expect a form instead of the default
        //list of criteria and final outputs
        public bool HasCustomReportSettingsControl
        {
            get { return false; }
        }

        //method of grabbing the UI to display in the GUI designer for
        //this report type
        public System.Windows.Controls.UserControl GetCustomReportSettingsControl(string id)
        {
            
            // Matches HasCustomReportSettingsControl returning false, so a null control is
            // expected here for every id.
            return null;
        }

        //the final outputs that this report type will generate. may return null
        public List<SPACommon.Objects.OutputDefinition> FinalOutputs
        {
            get
            {
                // Any read of this property throws, so callers must not read it for this report
                // type.
                throw new NotImplementedException();
            }
        }

        //true if the intended project importer must extract
        //reportitems
        public bool RequiresReportItems
        {
            // Importers feeding this report must extract report items, unlike the circular
            // dependency report, which returns false here.
            get { return true; }
        }

        //true if the report needs to pull its own score and criteria
        //not all reports will use this at run time
        public bool HasInternalCriteria
        {
            get { return false; }
        }

        //returns the selected criteria by a user in the GUI designer
        public List<SPACommon.Objects.Criteria> GetReportCriteria(string id)
        {
            // Null for every id; callers must treat null as no selected criteria.
            return null;
        }

        //true, if the report requires initial setup for
        //the id that the gui designer will be configuring
        public bool RequiresInitialSetup
        {
            
            get { return false; }
        }

        public bool ReportHandlesScore
        {
            // False, so scores come from outside the report rather than being set by it at run
            // time.
            get { return false; }
        }


        //true, if you want to save the initial settings
        //this will then call, GetInitialSettings, when an analysis
        //file is saved, so you probably want to call this before
        //ever changing an item that needs SAVING via GetReportCriteria
        //This is only called if RequiresInitialSetupFile is true
        public bool SaveInitialSettings(string id)
        {
            // Throws for every id, so this must only be reached when RequiresInitialSetup is true,
            // and it is false here.
            throw new NotImplementedException();
        }

        //the raw object that will be serialized/desirialized to hold your setting
        public object GetInitialSettings(string id)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// not supported by Belrovel, if you return non-null then first one
        /// will be used to render.
        /// </summary>
        public List<string> DefaultRenderers
        {
            get {
                // Null means no default renderer is chosen for this report.
                return null;
            }
        }
        #endregion
    }
}
