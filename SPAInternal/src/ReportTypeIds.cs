/*
 * Holds GUID strings that identify report types, and a lookup from three of them to
 * InternalReportType.
 */
using System;
using System.Collections.Generic;
using SPACommon;
using SPACommon.Objects;

namespace SPAInternal
{
    public class ReportTypeIds
    {
        public ReportTypeIds()
        {
        }

        public static string SimpleListId = "{E0056F69-7182-4ade-9290-67CFDDE3D06C}";
        public static string MatrixId = "{0A2E54A3-FB7E-479d-BCBB-7EC8601F5CCE}";
        public static string ComparisonId = "{112F4583-51DF-418e-B1F6-073AAEC4AA4D}";
        public static string ScorecardId = "{7E77349D-E33D-4458-9736-63CA183E5F8F}";
        public static string GASPReportId = "{EC00B7C4-8045-44E3-95A7-F9D8EDDCCFCA}";
        public static string OverallScoreId = "{F1491E2E-D250-4CDE-A097-9EC19E87EF4C}";
        public static string UNCEFACTValidationId = "{4E78FC49-44F0-407F-ADB5-0973CE4B3791}";


        /// <summary>
        /// Field initialisers run in declaration order, so the ids above are already set when this
        /// dictionary is built. Reassigning an id later does not change its key here, and the other
        /// four ids have no entry, so the indexer throws for them.
        /// </summary>
        public static Dictionary<string, InternalReportType> ReportType = new Dictionary<string, InternalReportType>()
        {
            {SimpleListId, InternalReportType.Simple}, 
            {MatrixId, InternalReportType.Matrix}, 
            {ComparisonId, InternalReportType.Comparison}
        };
    }
}
