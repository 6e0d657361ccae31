using System;
using System.Collections.Generic;
using SPACommon;
using SPACommon.Data;
using SPAInternal.Objects;

namespace SPAInternal.Objects
{
    /// <summary>
    /// Provides a container for a list of projects
    /// </summary>
    [Serializable()]
    public class AnalysisSetItem
    {
        public string AnalysisSetName { get; set; }
        public List<ProjectSetItem> ProjectSets {get;set;}
        public List <ReportSetItem> ReportItems {get;set;}
    }

}
