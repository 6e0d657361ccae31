using System;

namespace SPAInternal.Objects
{
    /// <summary>
    /// Container for objects that will be passed by value to the internal report class
    /// </summary>
    [Serializable()]
    public class ReportItemInformation
    {
        public string CriteriaId { get; set; }

        public double x { get; set; }
        public double y { get; set; }
        public int ColumnNumber { get; set; }
        public int RowNumber { get; set; }
        public int SortOrder { get; set; }
    
        /// <summary>
        /// Serializers such as XmlSerializer need a parameterless constructor.
        /// </summary>
        public ReportItemInformation()
            : base()
        { }

        /// <summary>
        /// Every field is a value or a string, so the copy shares no mutable state with the
        /// original.
        /// </summary>
        public ReportItemInformation Clone()
        {
            return MemberwiseClone() as ReportItemInformation;
        }

        public ReportItemInformation(string criteriaId)
        {
            CriteriaId = criteriaId;
        }
    }
    
}
