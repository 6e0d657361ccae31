/*
 * Holds the list of analysis sets. Reading AnalysisSets never returns null, because the getter
 * creates an empty list when the field is null, including after null was assigned through the
 * setter.
 */
using System.Collections.Generic;
using SPACommon.Objects;
using SPACommon.Data;

namespace SPAInternal.Objects
{
    public class AnalysisSetItems
    {
        private List<AnalysisSetItem> analysisSetItems;
         public List<AnalysisSetItem> AnalysisSets 
        {
            get
            {
                if (analysisSetItems == null)
                {
                    analysisSetItems = new List<AnalysisSetItem>();
                }
                return analysisSetItems;
            }
            set
            {
                analysisSetItems = value;
            }
        }


    }
}
