/*
 * Describes one report: its name and ids, its target outputs and customising entries, and a
 * run-time report interface that XML serialisation skips. Both lists and ReportItemId are created
 * lazily on first read, so the getters never return null.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPAInternal.Objects
{
	/// <summary>
	/// Provides a container for a report's items and target outputs
	/// </summary>
	public class ReportItem
	{
        private string reportItemId;
        public string ReportName { get; set; }
        public string ReportId { get; set; }

        private List<TargetOutputItem> targetOutputs;
        public List<TargetOutputItem> TargetOutputs 
        {
            get
            {
                if (targetOutputs == null)
                {
                    targetOutputs = new List<TargetOutputItem>();
                }
                return targetOutputs;
            }
            set
            {
                targetOutputs = value;
            }
        }

        private List<ReportItemInformation> reportItems;
		public List<ReportItemInformation> ReportItems // Use this to add specific criterion to the report for customization
        {
            get
            {
                if (reportItems == null)
                {
                    reportItems = new List<ReportItemInformation>();
                }
                return reportItems;
            }
            set
            {
                reportItems = value;
            }
        }
        public string ReportItemId
        {
            get
            {
                // An empty id is replaced by a new GUID on first read and kept from then on.
                if (string.IsNullOrEmpty(reportItemId))
                {
                    reportItemId = Guid.NewGuid().ToString();
                }
                return reportItemId;
            }
            set
            {
                reportItemId = value;
            }
        }

        [System.Xml.Serialization.XmlIgnore()]
		public ISPAReport ReportInterface { get; set; }


        /// <summary>
        /// Copies the scalar fields and ReportInterface but gives the clone two new empty lists.
        /// ReportItemId carries over if it was already generated; otherwise the clone later creates
        /// its own.
        /// </summary>
        public ReportItem Clone()
        {
            var reportItem = MemberwiseClone() as ReportItem;
            reportItem.reportItems = new List<ReportItemInformation>();
            reportItem.targetOutputs = new List<TargetOutputItem>();
            return reportItem;
        }
            
    }
}
