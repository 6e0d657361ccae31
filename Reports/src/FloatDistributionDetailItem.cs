/*
 * Holds task counts for one named range and works out each count's share of TotalTasks as a
 * percentage every time it is read.
 */
using System;
using Excel = Microsoft.Office.Interop.Excel;

namespace Reports
{
    public class FloatDistributionDetailItem
    {
        public string RangeName { get; set; }
        public int Started { get; set; }
        public int Starting { get; set; }
        public int StartingAfter { get; set; }
        public int NotFinished { get; set; }
        public int TotalTasks { get; set; }
        /// <summary>
        /// Each percentage is count / TotalTasks * 100; for example, Started 3 with TotalTasks 12
        /// gives 25.0. The setters throw away any assigned value. A TotalTasks of zero gives NaN or
        /// infinity, because the division is done in floating point.
        /// </summary>
        public Double StartedPct { get { return Started / (double)TotalTasks * 100.0; } set { } }
        public Double StartingPct { get { return Starting / (double)TotalTasks * 100.0; } set { } }
        public Double StartingAfterPct { get { return StartingAfter / (double)TotalTasks * 100.0; } set { } }
        public Double NotFinishedPct { get { return NotFinished / (double)TotalTasks * 100.0; } set { } }
    }
}
