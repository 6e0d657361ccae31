/*
 * An ISPAReport plugin that returns fixed report metadata and stores each report's overall-score
 * setup in one XML file in the app data folder. The settings control is created lazily by
 * GetCustomReportSettingsControl, and SaveInitialSettings reads that control's OverallScoreSetup,
 * so the control must be requested before saving, or settingsControl is still null. The file holds
 * a list of OverallScoreSetup entries keyed by ReportId. Saving replaces any entries with the same
 * id and rewrites the whole list; GetInitialSettings reads the file and returns the matching entry
 * or null. RunReport does no work and returns true.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Xml.Serialization;
using System.Windows.Controls;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Objects;

namespace Reports
{
    public class OverallScorecard : ISPAReport
    {
        private bool hadError = false;
        /// <summary>
        /// Created on first request and then shared: the same instance serves every report id and
        /// is the source SaveInitialSettings writes from.
        /// </summary>
        private OverallScoreSettingsUserControl settingsControl;

        public string Id
        {
            get { return "{F1491E2E-D250-4CDE-A097-9EC19E87EF4C}"; }
        }

        public bool IsProFeature
        {
            get { return true; }
        }

        public string ReportName
        {
            get { return "Scorecard with Overall Score"; }
        }

        public string ReportDescription
        {
            get { return "A scorecard report featuring an overall score."; }
        }

        public bool DisplayReport()
        {
            return true;
        }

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

        public System.Windows.Controls.UserControl GetCustomReportSettingsControl(string id)
        {
            // Built only once, so any later call, whatever the id, gets the control and edits made
            // earlier.
            if (settingsControl == null)
                settingsControl = new OverallScoreSettingsUserControl();
            
            return settingsControl;
        }

        public bool NeedsReportSettings
        {
            get { return true; }
        }

        public bool BuiltInRenderer
        {
            get { return false; }
        }

        public List<string> SupportedRenderers
        {
            // A new list is built on every read, so a caller that changes the returned list does
            // not change later results.
            get { return new List<string>() { "{7E77349D-E33D-4458-9736-63CA183E5F8F}" }; }
        }

        public List<OutputDefinition> FinalOutputs
        {
            get { throw new NotImplementedException(); }
        }

        public bool RequiresReportItems
        {
            get { return true; }
        }

        public bool HasInternalCriteria
        {
            get { return false; }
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
            get { return true; }
        }

        /// <summary>
        /// A bare file name combined with the app data folder, so setups for all report ids share
        /// one file.
        /// </summary>
        private string configFile = "OverallScoreSettings.xml";
        public bool SaveInitialSettings(string id)
        {           
            var configFilePath = System.IO.Path.Combine(SPAInternal.Globals.FullAppDataFolder, configFile);

            var settings = new List<OverallScoreSetup>();
            // If there is no file, settings stays an empty list and the new setup becomes its only
            // entry.
            if (File.Exists(configFilePath))
            {
                // Read the file and store it in memory
                using (TextReader tr = new StreamReader(configFilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<OverallScoreSetup>));
                    settings = (List<OverallScoreSetup>)serializer.Deserialize(tr);
                }
            }

            // Both branches add the control's setup; this branch first drops stored entries with
            // the same ReportId, so saving twice for id "A" leaves one "A" entry rather than two.
            if (settings != null && settings.Count > 0)
            {               
                // Remove any existing setup settings for this report.
                settings.RemoveAll(p => p.ReportId == id);
                settings.Add(settingsControl.OverallScoreSetup);
            }
            else
            {
                settings.Add(settingsControl.OverallScoreSetup);
            }

            settingsControl.OverallScoreSetup.ReportId = id;
            
                       
            // Write the settings to the file.
            using (TextWriter tw = new StreamWriter(configFilePath))
            {
                // The full list is serialized and the StreamWriter overwrites the file, so entries
                // for other report ids are written back unchanged alongside the new one.
                XmlSerializer serializer = new XmlSerializer(typeof(List<OverallScoreSetup>));
                serializer.Serialize(tw, settings);
            }
            

            return true;
        }

        public object GetInitialSettings(string id)
        {
            var configFilePath = System.IO.Path.Combine(SPAInternal.Globals.FullAppDataFolder, configFile);

            List<OverallScoreSetup> settings = null;
            if (File.Exists(configFilePath))
            {
                // Read the file and store it in memory
                using (TextReader tr = new StreamReader(configFilePath))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<OverallScoreSetup>));
                    settings = (List<OverallScoreSetup>)serializer.Deserialize(tr);
                }
            }

            if (settings != null)
            {
                // Returns the first entry whose ReportId equals id, or null when none matches; the
                // caller receives it as object and must cast it.
                return settings.Where(p => p.ReportId == id).FirstOrDefault();
            }

            // No settings file means no stored setup for any id.
            return null;               
        }
        
        public List<string> DefaultRenderers
        {
            get { return null; }
        }
    }
}
