using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Class to handle the storage of GASPReportItems.xml
    /// </summary>
    public class GASPReportItemManager
    {
		/// <summary>
		/// The path is fixed when the manager is built, from the app data folder at that moment.
		/// </summary>
		private string defaultFileName = Path.Combine(Globals.AppDataFolder, "GASPReportItems.xml");

        private List<GASPReportItem> reportItems;

        public GASPReportItemManager()
        {
        }

        /// <summary>
        /// Use the default file name to load report items.
        /// </summary>
        /// <returns></returns>
        public List<GASPReportItem> LoadReportItems()
        {
            return LoadReportItems(defaultFileName);
        }

        /// <summary>
        /// Load report items from a file.
        /// </summary>
        /// <param name="fileName">the name of the XML file that contains the items to load</param>
        /// <returns></returns>
        public List<GASPReportItem> LoadReportItems(string fileName)
        {
            TextReader reader = null;
            try
            {
                reader = new StreamReader(fileName);
                XmlSerializer deserializer = new XmlSerializer(typeof(List<GASPReportItem>));
                // Only a missing file is caught; malformed XML or other read errors reach the
                // caller.
                reportItems = (List<GASPReportItem>)deserializer.Deserialize(reader);

            }
            catch (FileNotFoundException ex)
            {
				// Don't do anything when the file is missing.
                string exceptionMsg = ex.Message;
            }
            finally
            {
                // The reader stays null when opening fails, so only an opened file is closed.
                if (reader != null)
                {
                    reader.Close();
                }
            }
            // A missing file returns whatever this instance last loaded or saved, which is null on
            // a fresh instance.
            return reportItems;
        }

        /// <summary>
        /// Save report items with the default file name.
        /// </summary>
        /// <param name="savedReportItems">items to save to the file</param>
        public void SaveReportItems(List<GASPReportItem> savedReportItems)
        {
            SaveReportItems(defaultFileName, savedReportItems);
        }

        /// <summary>
        /// Save report items to a file.
        /// </summary>
        /// <param name="fileName">the name of the XML file</param>
        /// <param name="savedReportItems">items to save to the file</param>
        public void SaveReportItems(string fileName, List<GASPReportItem> savedReportItems)
        {
            TextWriter writer = null;
            try
            {
                // An existing file is overwritten, not appended to.
                writer = new StreamWriter(fileName);
                XmlSerializer serializer = new XmlSerializer(typeof(List<GASPReportItem>));
                serializer.Serialize(writer, savedReportItems);
                // The cache is updated only after serialization finishes, and it holds the
                // caller's list, not a copy.
                reportItems = savedReportItems;
            }
            finally
            {
                if (writer != null)
                {
                    writer.Close();
                }
            }
        }
    }
}
