using System;

namespace SPAInternal
{
    /// <summary>
    /// Progress of a long calculation: a status line and the percentage done.
    /// </summary>
    public class ReportProgressEventArgs : EventArgs
    {
        public string ProgressString { get; set; }
        public int ProgressPercent { get; set; }
    }
}
