using System;
using System.Collections.Generic;
using System.Linq;
using SPACommon;
using SPAInternal.Objects;

namespace SPAInternal
{
    /// <summary>
    /// Field names and dates as MS Project gives them.
    /// </summary>
    public class ProjectUtils
    {
        /// <summary>
        /// A date value from a project: a DateTime is taken as it is; text is parsed, and "NA",
        /// empty or unreadable text gives DateTime.MinValue, which callers show as no date.
        /// </summary>
        public static DateTime ParseProjectDate(object value)
        {
            if (value is DateTime)
            {
                return (DateTime)value;
            }
            DateTime date;
            string text = value == null ? null : value.ToString();
            if (string.IsNullOrEmpty(text) || text.Trim().ToUpper() == "NA" || !DateTime.TryParse(text, out date))
            {
                return DateTime.MinValue;
            }
            return date;
        }

        /// <summary>
        /// The user-definable fields of one kind ("Text" or "Number") that can serve as a task's
        /// key, in field number order: Text1 to Text30, Number1 to Number20.
        /// </summary>
        public static List<CriteriaFieldType> GetUserDefinableFieldsOfFieldType(string fieldType)
        {
            string prefix = "Uniqueness_" + fieldType + "_";
            return Enum.GetNames(typeof(CriteriaFieldType))
                .Where(p => p.StartsWith(prefix))
                .OrderBy(p => int.Parse(p.Substring(prefix.Length)))
                .Select(p => (CriteriaFieldType)Enum.Parse(typeof(CriteriaFieldType), p))
                .ToList();
        }

        /// <summary>
        /// Flag1 to Flag20.
        /// </summary>
        public static List<string> GetUserDefinableFlagFields()
        {
            return Enumerable.Range(1, 20).Select(p => "Flag" + p).ToList();
        }

        /// <summary>
        /// Text1 to Text30.
        /// </summary>
        public static List<string> GetUserDefinableStringFields()
        {
            return Enumerable.Range(1, 30).Select(p => "Text" + p).ToList();
        }

        /// <summary>
        /// The filters of the project open in MS Project; empty when that provider is not loaded.
        /// </summary>
        public List<string> GetFilterList()
        {
            ITaskProvider taskProvider = TaskProviderPluginManager.Instance.GetTaskProviderById(Globals.ProjectTaskProviderId);
            if (taskProvider == null)
            {
                return new List<string>();
            }
            return taskProvider.GetFilterList(null) ?? new List<string>();
        }
    }
}
