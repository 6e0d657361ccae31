/*
 * Holds the results of one report run. They include header details such as the run and status
 * dates and the filter, task counts, the tasks themselves, extracted tasks grouped per project
 * with and without externals, and a list of output items.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using FieldCommon;

namespace SPACommon.Objects
{
    [Serializable()]
    public class ReportOutput
    {
        private List<ReportOutputItem> outputItems;

        public string ReportTypeId { get; set; }
        public string ReportName { get; set; }
        public DateTime RunDate { get; set; }
        public string Filter { get; set; }
        public DateTime StatusDate { get; set; }
        public string FirstTaskName { get; set; }
        public string LastTaskName { get; set; }
        public int TotalTasks { get; set; }
        public int SummaryTasks { get; set; }
        public int NonSummaryTasks { get; set; }

        public List<BelrovelTaskBase> Tasks { get; set; }

        public Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> ExtractedTasksByProject { get; set; }
        public Dictionary<ExtractedTaskInformation, List<IBelrovelTask>> ExtractedTasksByProjectWithExternals { get; set; }
        public List<ExtractedTaskInformation> ProjectKeys { get; set; }

        public List<ReportOutputItem> OutputItems
        { 
            get 
            {
                // The list is created on first read, so callers can add to OutputItems without a
                // null check. Setting it to null makes the next read return a new empty list.
                if (this.outputItems == null)
                {
                    outputItems = new List<ReportOutputItem>();
                }
                return this.outputItems; 
            }
            set { this.outputItems = value; }
        }

        /// <summary>
        /// XmlSerializer skips this public field, so its data is not included in XML output.
        /// </summary>
        [XmlIgnore()]
        public object ReportOutputData;

        /// <summary>
        /// A delegate, so the answer is worked out each time it is invoked rather than fixed when
        /// the property is set.
        /// </summary>
        public Func<bool> IsJustificationEnabled { get; set; }

        public string ReportItemId { get; set; }

    }
}
