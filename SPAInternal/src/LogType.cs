namespace SPAInternal
{
    /// <summary>
    /// Log levels, lowest first. SPLog writes a line when its type is at or above the log's own
    /// level, so a log set to Verbose takes every line and one set to Off takes none. Names that
    /// mean the same level share a value.
    /// </summary>
    public enum LogType
    {
        Verbose = 0,
        Debug = 1,
        LOG_ONLY_WHEN_TRACE_ON = 2,
        Daily = 3,
        SingleOperation = 4,
        Normal = 5,
        ApplicationLog = 6,
        Info = 7,
        Information = 7,
        INFORMATION = 7,
        Error = 8,
        ERROR = 8,
        ErrorLog = 8,
        Off = 9
    }
}
