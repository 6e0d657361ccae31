/*
 * Writes log lines to a text file and keeps an in-memory copy of each line it writes. WriteLogLine
 * drops lines below the configured LogType level, and lines whose type is LogType.Off. On the
 * first line it accepts, it opens the file, either truncating it or appending to it. Each accepted
 * line is ended with CRLF, may get a timestamp prefix, is written and flushed, and is then cached
 * in LogLines. The file is opened only once, so LogLocation, LogFileName and Append matter only
 * before the first write; Close flushes and closes the writer.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace SPAInternal
{
    //
    //   The SPLog class provides methods to create and manage logging to a text file.
    //   Logging can be easily turned on and off, and to avoid performance hit
    //   should be turned off for production. 
    //
	public class SPLog
	{
        /// <summary>
        /// Holds every line written, with its timestamp prefix if one was added, until
        /// ClearCachedLogLines is called.
        /// </summary>
        List<string> logLines;

        /// <summary>
        /// Read only when the file is first opened: true appends to an existing file, false
        /// recreates it.
        /// </summary>
        public bool Append
        {
            get;
            set;
        }

        public bool LoggingEnabled
        {
            get;
            set;
        }

        public List<string> LogLines
        {
            get {
                if (logLines == null)
                {
                    logLines = new List<string>();
                }

                return logLines;
            }
        }

        string logLocation;
        public string LogLocation
        {
            get
            {
                return logLocation;
            }
        }

        string logFileName;
        public string LogFileName
        {
            get
            {
                return logFileName;
            }
        }

        /// <summary>
        /// Adds a trailing backslash to the stored logLocation itself when it is missing, so
        /// "C:\logs" becomes "C:\logs\" and the full name is "C:\logs\spag2.log".
        /// </summary>
        public string FullFileName
        {
            get
            {
                if(!logLocation.EndsWith("\\"))
                {
                    logLocation += "\\";
                }
                return logLocation + logFileName;
            }
        }

        bool autoFlush;
        /// <summary>
        /// Before the file is open, the value is stored and applied when WriteLogLine creates the
        /// writer; after that, the setter also updates the open writer.
        /// </summary>
        public bool AutoFlush
        {
            get
            {
                return autoFlush;
            }
            set
            {
                autoFlush = value;
                if (logFile != null)
                {
                    logFile.AutoFlush = autoFlush;
                }
            }
        }

        /// <summary>
        /// Backing field for addTimestamp; WriteLogLine reads this field directly.
        /// </summary>
        bool AddTimestamp;
        public bool addTimestamp
        {
            get{return AddTimestamp;}
            set{AddTimestamp = value;}
        }

        LogType logType;
        public LogType LogType
        {
            get
            {
                return logType;
            }
            set
            {
                logType = value;
            }
        }
        
        StreamWriter logFile;

        /// <summary>
        /// Uses the file name spag2.log. Every constructor turns on auto flush, timestamps and
        /// logging, and only the four-argument one can set Append to true.
        /// </summary>
        public SPLog(string logLocation, LogType logType)
        {
           this.logLocation = logLocation;
           logFileName = "spag2.log";
           this.logType = logType;
           autoFlush = true;
           addTimestamp = true;
           Append = false;

           LoggingEnabled = true;
        }

        public SPLog(string logLocation, string logFileName, LogType logType)
        {
           this.logLocation = logLocation;
           this.logFileName = logFileName;
           this.logType = logType;
           autoFlush = true;
           addTimestamp = true;
           Append = false;

           LoggingEnabled = true;
        }

        public SPLog(string logLocation, string logFileName, LogType logType, bool append)
        {
           this.logLocation = logLocation;
           this.logFileName = logFileName;
           this.logType = logType;
           autoFlush = true;
           addTimestamp = true;
           Append = append;

           LoggingEnabled = true;
        }

        public void WriteLogLine(LogType logType, string logLine )
        {
            // LogType values are compared by their enum order, so a line is written only when its
            // type is at or above the configured level.
            if (logType >= this.logType && logType != LogType.Off)
            {
                if (logFile == null)
                {
                    // FileShare.ReadWrite lets other processes open the log while this writer
                    // holds it.
                    FileStream outStream = null; ;
                    if (Append == true)
                    {
                        outStream = new FileStream(FullFileName, FileMode.Append, FileAccess.Write, FileShare.ReadWrite);
                    }
                    else
                    {
                        outStream = new FileStream(FullFileName, FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
                    }

                    logFile = new StreamWriter(outStream);
                    logFile.AutoFlush = autoFlush;
                }

                // Makes every line end with CRLF, so the cached lines and the file contents match
                // line for line.
                if (!logLine.EndsWith("\r\n"))
                {
                    logLine += "\r\n";
                }

                if (AddTimestamp)
                {
                    // The parts have no zero padding, so 9:05:03 is written as 9:5:3. DateTime.Now
                    // is read once per part, so the parts can come from different seconds.
                    string dt = DateTime.Now.Month.ToString() + "/" + DateTime.Now.Day.ToString() + "/" + DateTime.Now.Year + " " + DateTime.Now.Hour.ToString() + ":" + DateTime.Now.Minute.ToString() + ":" + DateTime.Now.Second.ToString();
                    string fullLogLine = dt + " " + logLine;
                    logFile.Write(fullLogLine);
                    // Flushes after every write, whatever AutoFlush is set to.
                    logFile.Flush();
                    LogLines.Add(fullLogLine);
                }
                else
                {
                    logFile.Write(logLine);
                    logFile.Flush();

                    LogLines.Add(logLine);
                }
            }
        }

        public void Flush()
        {
            if (logFile != null)
            {
                logFile.Flush();
            }
        }

        /// <summary>
        /// Clears only the in-memory copy; the file is not touched.
        /// </summary>
        public void ClearCachedLogLines()
        {
            LogLines.Clear();
        }

        /// <summary>
        /// Flushes the remaining buffered text, then closes the writer and its file stream.
        /// </summary>
        public void Close()
        {
            if (logFile != null)
            {
                logFile.Flush();
                logFile.Close();    
            }
        }
	}
}
