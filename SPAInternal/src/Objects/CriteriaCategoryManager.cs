/*
 * Keeps one process-wide list of criteria categories that is read from and written to an XML file
 * with XmlSerializer. The Categories getter loads the list on first access from
 * CriteriaCategories.xml under the application data folder. LoadFrom replaces the list with the
 * contents of any given file. Save writes the list to that default file and then reads it back.
 * One lock object guards loading, saving and the singleton Instance, which holds no state of its
 * own.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;

namespace SPAInternal.Objects
{
    public sealed class CriteriaCategoryManager
    {
        /// <summary>
        /// Stays null until the first load. Every later load replaces it with a new list.
        /// </summary>
        private static List<CriteriaCategory> categories = null;

        /// <summary>
        /// Gets the categories.
        /// </summary>
        public static List<CriteriaCategory> Categories
        {
            get
            {
                lock (lockObject)
                {
                    // Load runs while this lock is held. C# locks are reentrant for the same
                    // thread, so the lock taken again inside LoadFrom does not block.
                    if (categories == null) // lazy load
                        Load();

                    return categories;
                }
            }
        }

        private CriteriaCategoryManager()
        {
        }

        private static CriteriaCategoryManager instance = null;
        private static readonly Object lockObject = new Object();

        /// <summary>
        /// Singleton Instance
        /// </summary>
        public static CriteriaCategoryManager Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                        instance = new CriteriaCategoryManager();

                    return instance;
                }
            }
        }


        #region Persistence Methods

        /// <summary>
        /// Returns false only if loading leaves the list null. A missing file gives an empty list,
        /// so the category is then added and saved, and true is returned.
        /// </summary>
        public static bool Ensure14PtCategoryExists(string filename)
        {
            LoadFrom(filename);
            if(null == categories)
            {
                return false;
            }

            bool present = false;
            foreach(CriteriaCategory cat in categories)
            {
                // The match is case-sensitive and exact, so the same id in different letter case
                // counts as absent.
                if(cat.CategoryId.Equals("481ABCD3-8886-4389-945C-1A94A07C1B5A"))
                {
                    present = true;
                }
            }

            if(!present)
            {
                //add the DCMA category to the list of categories and save
                categories.Add(DCMA14PtCriteria.GetCategory());
                Save();
            }

            return true;
        }

        /// <summary>
        /// Loads from the given categories xml file
        /// </summary>
        public static void LoadFrom(string fileName)
        {
            // The list is reset before the file check, so a missing file leaves an empty list
            // rather than the previous contents.
            categories = new List<CriteriaCategory>();

            if (!File.Exists(fileName))
                return;

            lock (lockObject)
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<CriteriaCategory>));
                    categories = (List<CriteriaCategory>)serializer.Deserialize(reader);
                }
            }
        }

        private static void Load()
        {
            string fileName = Path.Combine(Globals.AppDataFolder + "\\" + Globals.ApplicationTitle, "CriteriaCategories.xml");
            LoadFrom(fileName);
        }

        public static void Save()
        {
            string fileName = Path.Combine(Globals.AppDataFolder + "\\" + Globals.ApplicationTitle, "CriteriaCategories.xml");
            lock (lockObject)
            {
                using (StreamWriter writer = new StreamWriter(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<CriteriaCategory>));
                    serializer.Serialize(writer, categories);
                }

                // Reloads so the shared list becomes the deserialized copy of what was just
                // written.
                Load();
            }
        }
        #endregion
    }
}
