// Stand-in for ProjectLibrary.Mpp.Logging.LogManager of the outside ProjectLibrary: one log that
// writes each error to the trace listeners and to a log file.
using System;
using System.Diagnostics;
using System.IO;

namespace ProjectLibrary.Mpp.Logging
{
    public class LogManager
    {
        private static readonly LogManager _instance = new LogManager();
        private readonly object _lock = new object();

        private LogManager()
        {
            LogFilePath = Path.Combine(Path.GetTempPath(), "ProjectLibrary.log");
        }

        public static LogManager Instance
        {
            get { return _instance; }
        }

        public string LogFilePath { get; set; }

        public void LogError(string message, Exception ex)
        {
            string entry = string.Format("{0:u} ERROR {1}: {2}", DateTime.Now, message, ex);
            Trace.TraceError(entry);
            lock (_lock)
            {
                try
                {
                    File.AppendAllText(LogFilePath, entry + Environment.NewLine);
                }
                catch (IOException)
                {
                    // The trace listeners still have the entry when the file cannot be written.
                }
            }
        }
    }
}
