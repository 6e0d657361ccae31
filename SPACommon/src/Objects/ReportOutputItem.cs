/*
 * A serializable cell of a report grid, placed by row, column and sort order. It carries its
 * criteria and, per project, one score plus a full list of scores for the hover window.
 */
using System;
using System.Collections.Generic;

namespace SPACommon.Objects
{
  [Serializable]
  public class ReportOutputItem
  {
    private SerializableDictionary<ExtractedTaskInformation, List<Score>> fullScoresByProject;

    public int RowNumber
    {
      get;
      set;
    }
    public int ColumnNumber
    {
      get;
      set;
    }
    public int SortOrder
    {
      get;
      set;
    }
    public SerializableDictionary<ExtractedTaskInformation, Score> Score
    {
      get;
      set;
    }

    /// <summary>
    /// Gets or sets a dictionary of scores for each project (to display in hover window)
    /// </summary>
    public SerializableDictionary<ExtractedTaskInformation, List<Score>> FullScoresByProject
    {
      get 
      {
        // Creates an empty dictionary on first read so callers can add entries without a null
        // check; assigning null only defers this to the next read.
        if (this.fullScoresByProject == null)
        {
          this.fullScoresByProject = new SerializableDictionary<ExtractedTaskInformation, List<Score>>();
        }
        return this.fullScoresByProject; 
      }
      set { this.fullScoresByProject = value; }
    }

    public Criteria Criteria
    {
      get;
      set;
    }

  }
}
