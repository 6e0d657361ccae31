using System;

namespace SPACommon.Objects
{
  /// <summary>
  /// The args created and thrown when a task is extracted
  /// </summary>
  public class TaskExtractionArgs : System.EventArgs
  {
    #region Properties
    /// <summary>
    /// The extracted project name
    /// </summary>
    public string ProjectName { get; set; }

    /// <summary>
    /// Extraction status
    /// </summary>
    public string StatusText { get; set; }

    /// <summary>
    /// True if we are on the first task
    /// </summary>
    public bool TaskExtracted { get; set; }

    /// <summary>
    /// True when we are done extracting
    /// </summary>
    public bool LastTask { get; set; }

    /// <summary>
    /// Total task count
    /// </summary>
    public int TaskCount { get; set; }

    /// <summary>
    /// True if a new file is being opened
    /// </summary>
    public bool NewFile { get; set; }

    /// <summary>
    /// Did we have an error during extraction?
    /// </summary>
    public bool HadError { get; set; }

    /// <summary>
    /// Did we have a warning during extraction?
    /// </summary>
    public bool HadWarning { get; set; }
    #endregion

    /// <summary>
    /// The event for the extraction, will hold all the info related to the events extracted
    /// </summary>
    public TaskExtractionArgs()
    {
      // TaskCount starts at -1 so handlers can tell an unknown total apart from a real count of
      // zero.
      this.TaskCount = -1;
    }
  }
}
