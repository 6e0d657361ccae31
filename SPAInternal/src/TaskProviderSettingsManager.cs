using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SPACommon;

namespace SPAInternal
{
    /// <summary>
    /// The settings each task provider was configured with, keyed by provider id and kept in
    /// TaskProviderSettings.xml in the application data folder.
    /// </summary>
    public class TaskProviderSettingsManager
    {
        private string fileName;

        public Dictionary<string, Dictionary<string, string>> ProviderSettings { get; set; }

        public TaskProviderSettingsManager()
            : this(Path.Combine(Globals.AppDataFolder, "TaskProviderSettings.xml"))
        {
        }

        public TaskProviderSettingsManager(string fileName)
        {
            this.fileName = fileName;
            ProviderSettings = new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// Replaces the settings held with those in the file; a missing file leaves none.
        /// </summary>
        public void LoadProviderSettings()
        {
            ProviderSettings = new Dictionary<string, Dictionary<string, string>>();
            if (!File.Exists(fileName))
            {
                return;
            }
            using (StreamReader reader = new StreamReader(fileName))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionary<string, SerializableDictionary<string, string>>));
                var stored = (SerializableDictionary<string, SerializableDictionary<string, string>>)serializer.Deserialize(reader);
                foreach (var pair in stored)
                {
                    ProviderSettings.Add(pair.Key, new Dictionary<string, string>(pair.Value));
                }
            }
        }

        /// <summary>
        /// Writes every provider's settings, replacing the file.
        /// </summary>
        public void SaveProviderSettings()
        {
            var stored = new SerializableDictionary<string, SerializableDictionary<string, string>>();
            foreach (var pair in ProviderSettings)
            {
                stored.Add(pair.Key, new SerializableDictionary<string, string>(pair.Value));
            }
            using (StreamWriter writer = new StreamWriter(fileName))
            {
                XmlSerializer serializer = new XmlSerializer(typeof(SerializableDictionary<string, SerializableDictionary<string, string>>));
                serializer.Serialize(writer, stored);
            }
        }
    }
}
