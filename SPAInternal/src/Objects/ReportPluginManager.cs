using System.Collections.Generic;
using SPACommon;

namespace SPAInternal.Objects
{
    /// <summary>
    /// Single shared instance giving the report plugins; the lock makes concurrent first access
    /// create only one.
    /// </summary>
    public sealed class ReportPluginManager
    {
        private static ReportPluginManager instance = null;
        private static readonly object lockObject = new object();

        List<ISPAReport> reportList;
        Dictionary<string, ISPAReport> reportLookup;

        private ReportPluginManager()
        {
        }

        public static ReportPluginManager Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new ReportPluginManager();
                    }
                    return instance;
                }
            }
        }

        /// <summary>
        /// Loads the report plugins on the first call; later calls return the same list.
        /// </summary>
        public List<ISPAReport> GetReportList()
        {
            if (this.reportList == null)
            {
                this.reportLookup = new Dictionary<string, ISPAReport>();
                this.reportList = SPAPluginLoader.Instance.GetPluginList<ISPAReport>(typeof(ISPAReport));
                foreach (var report in this.reportList)
                {
                    // A later plugin with an id already seen replaces the earlier one.
                    reportLookup[report.Id] = report;
                }
            }
            return this.reportList;
        }

        /// <summary>
        /// The loaded report with this id, or null.
        /// </summary>
        public ISPAReport GetReportInstance(string id)
        {
            GetReportList();
            ISPAReport report;
            return reportLookup.TryGetValue(id, out report) ? report : null;
        }
    }
}
