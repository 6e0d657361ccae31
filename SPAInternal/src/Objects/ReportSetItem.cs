/*
 * Defines a report set as a SetBase item that holds report items plus the criteria and filters
 * embedded with it, together with an Id-based equality comparer. The report list, the embedded
 * criteria and the Id are created lazily on first read. ImageName picks one of three pictures from
 * Singleton and ReadOnly, and Clone yields a copy with emptied report and criteria lists.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using SPACommon;
using SPACommon.Objects;
using SPAInternal.Iconography;
using System.Windows.Controls;
using SPAInternal.Controls;
using SPAInternal.DataAccess;

namespace SPAInternal.Objects
{
    /// <summary>
    /// Provides a container for a list of reports
    /// </summary>
    public class ReportSetItem : SetBase 
    {
        private List<ReportItem> reportItems;

        /// <summary>
        /// There is no setter, so callers fill the set by adding to the lazily created list rather
        /// than replacing it.
        /// </summary>
        public List<ReportItem> ReportItems
        {
            get
            {
                if (reportItems == null)
                {
                    reportItems = new List<ReportItem>();
                }
                return reportItems;
            }
        }

        #region constructors
        public ReportSetItem()
        {
            IsAllowedByVersion = true;
        }
        #endregion

        public override bool IsAllowedByVersion { get;set;}

        private string name;
        public override string Name
        {
            get
            {
                return name;
            }
            set
            {
                name = value;
            }
        }

        private string description;
        public override string Description
        {
            get
            {
                return description;
            }
            set
            {
                description = value;
            }
        }

        private string id;
        public override string Id
        {
            get
            {
                // The first read of an empty id creates and stores a GUID.
                if (string.IsNullOrEmpty(id))
                {
                    id = Guid.NewGuid().ToString();
                }
                return id;
            }
            set
            {
                id = value;
            }
        }

        public override bool Singleton { get; set; }
        public override bool TopMost { get; set; }
        public override string ImageName
        {
            get
            {
                // A writable singleton gets the report picture, a ReadOnly singleton gets the
                // protected one, and any non-singleton set gets the folder picture.
                if (Singleton)
                {
                    if (!ReadOnly)
                    {
                        return "/SPAInternal;component/assets/images/055-doc_report.gif";
                    }
                    return "/SPAInternal;component/assets/images/report-protected.gif";
                }
                return "/SPAInternal;component/assets/images/005-folder_doc.gif";
            }
        }

        public override SetItemType SetType { get { return SetItemType.ReportSet; } }
        public bool ReadOnly { get; set; }
        public bool Imported { get; set; }

        public bool ContainsCriteriaDefitions { get; set; }

        private List<Criteria> embeddedCriteria;
        public List<Criteria> EmbeddedCriteria
        {
            get
            {
                if (embeddedCriteria == null)
                {
                    embeddedCriteria = new List<Criteria>();
                }
                return embeddedCriteria;
            }
            set
            {
                embeddedCriteria = value;
            }
        }

        /// <summary>
        /// Unlike EmbeddedCriteria, this list is not created lazily and stays null until assigned.
        /// </summary>
        public List<FilterItem> EmbeddedSPAFilters { get; set; }

        /// <summary>
        /// The copy keeps the name, the flags, the Id if already generated, and the same
        /// EmbeddedSPAFilters list, but starts with empty report and criteria lists.
        /// </summary>
        public override SetBase Clone()
        {
            var reportSet = MemberwiseClone() as ReportSetItem;
            reportSet.embeddedCriteria = new List<Criteria>();
            reportSet.reportItems = new List<ReportItem>();
            return reportSet;
        }
    }

    public class ReportSetComparer : IEqualityComparer<ReportSetItem>
    {
        #region IEqualityComparer<ReportSetItem> Members

        public bool Equals(ReportSetItem x, ReportSetItem y)
        {
            // Equality rests on Id alone, and reading Id may generate one, so sets without an
            // assigned Id never match each other.
            return x.Id == y.Id;
        }

        public int GetHashCode(ReportSetItem item)
        {
            return item.Id.GetHashCode();
        }

        #endregion
    }
}
