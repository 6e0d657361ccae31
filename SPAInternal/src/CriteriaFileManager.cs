using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using SPACommon.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Reads a criteria library file (CriteriaLibrary.xml): a serialised list of Criteria.
    /// </summary>
    public class CriteriaFileManager
    {
        public string LastError { get; set; }

        /// <summary>
        /// Reads the criteria in the file into the list: with append they are added after those
        /// already in it, otherwise they replace them. A missing or unreadable file leaves the list
        /// as it was and returns false with LastError set.
        /// </summary>
        public bool Open(ref List<Criteria> criteriaList, string fileName, bool append)
        {
            LastError = "";
            if (!File.Exists(fileName))
            {
                LastError = "The criteria library " + fileName + " does not exist.";
                return false;
            }
            List<Criteria> loaded;
            try
            {
                using (StreamReader reader = new StreamReader(fileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<Criteria>));
                    loaded = (List<Criteria>)serializer.Deserialize(reader);
                }
            }
            catch (Exception e)
            {
                LastError = "Unable to read the criteria library " + fileName + ": " + e.Message;
                return false;
            }
            if (criteriaList == null || !append)
            {
                criteriaList = new List<Criteria>();
            }
            criteriaList.AddRange(loaded);
            return true;
        }
    }
}
