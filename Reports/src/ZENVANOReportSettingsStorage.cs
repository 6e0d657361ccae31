/*
 * Stores per-report settings in one shared XML file under Globals.FullAppDataFolder, holding a
 * serialized list of ZENVANOSettings told apart by ReportId. LoadSettings reads the whole list and
 * returns the first entry whose ReportId matches this instance's reportId, or null. SaveSettings
 * reads the same list, drops every entry for that id, appends the new one and rewrites the whole
 * file, so entries for other reports are kept. ZENVANOSettings has a parameterless constructor for
 * XmlSerializer and one that copies values from the settings view model.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Reports.ViewModel;
using SPAInternal;
using SPACommon.Objects;

namespace Reports
{
    public class ZENVANOReportSettingsStorage
    {
        #region Members

        private string reportId;
        /// <summary>
        /// A bare file name, combined with the app data folder on every load and save, so both
        /// methods work on the same file.
        /// </summary>
        private string ZENVANOReportSettingsFile = "ZENVANOReportSettings.xml";
        #endregion
        public ZENVANOReportSettingsStorage(string reportId)
        {
            this.reportId = reportId;
        }

        #region Methods
        public ZENVANOSettings LoadSettings()
        {
            string settingsFile = Path.Combine(Globals.FullAppDataFolder, ZENVANOReportSettingsFile);

            List<ZENVANOSettings> zenvanoSettings = new List<ZENVANOSettings>();

            if (File.Exists(settingsFile))
            {
                using (TextReader reader = new StreamReader(settingsFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<ZENVANOSettings>));
                    zenvanoSettings = (List<ZENVANOSettings>) serializer.Deserialize(reader);
                }
            }

            if (zenvanoSettings != null)
            {
                // With no file the list is empty and null comes back; if several entries share an
                // id the first wins, though a save leaves only one per id.
                var settings = zenvanoSettings.Where(p => p.ReportId == reportId).FirstOrDefault();
                if (settings != null)
                    return settings;
            }
            return null;    
        }

        public void SaveSettings(ZENVANOReportSettingsViewModel vm)
        {
            ZENVANOSettings toSave = new ZENVANOSettings(vm, reportId);
            SaveSettings(toSave);
        }

        public void SaveSettings(ZENVANOSettings settings)
        {
            string settingsFile = Path.Combine(Globals.FullAppDataFolder, ZENVANOReportSettingsFile);

            List<ZENVANOSettings> zenvanoSettings = new List<ZENVANOSettings>();

            if (File.Exists(settingsFile))
            {
                using (TextReader reader = new StreamReader(settingsFile))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<ZENVANOSettings>));
                    zenvanoSettings = (List<ZENVANOSettings>)serializer.Deserialize(reader);
                }
            }

            // Removing before adding keeps one entry per report; for example, a list [A, B, A]
            // saved for A ends as [B, new A].
            if (zenvanoSettings != null && zenvanoSettings.Count > 0)
            {
                zenvanoSettings.RemoveAll(p => p.ReportId == reportId);
                zenvanoSettings.Add(settings);
            }
            else
                zenvanoSettings.Add(settings);

            // StreamWriter replaces the file's contents, so the whole list just built is what
            // remains on disk.
            using (TextWriter writer = new StreamWriter(settingsFile))
            {
                var serializer = new XmlSerializer(typeof(List<ZENVANOSettings>));
                serializer.Serialize(writer, zenvanoSettings);
            }
        }
        #endregion
    }

    public class ZENVANOSettings
    {
        public bool UseDefaultZENVANOCriteria { get; set; }

        public List<Criteria> UserCriteria { get; set; }

        public string ReportId { get; set; }

        /// <summary>
        /// XmlSerializer needs this parameterless constructor to rebuild entries when LoadSettings
        /// and SaveSettings deserialize the file.
        /// </summary>
        public ZENVANOSettings()
        {
        }

        public ZENVANOSettings(ZENVANOReportSettingsViewModel vm, string reportId)
        {
            UseDefaultZENVANOCriteria = vm.UseDefaultZENVANOCriteria;
            // With no selection UserCriteria stays null; otherwise ToList copies the selected
            // items into a new list, so later changes to the view model's collection do not alter
            // it.
            if (vm.SelectedCriteriaItems != null)
            {
                this.UserCriteria = vm.SelectedCriteriaItems.ToList();
            }

            // This is the key both LoadSettings and SaveSettings match on.
            this.ReportId = reportId;
        }  
    }
}
