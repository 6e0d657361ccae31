/*
 * Holds a criterion's scoring threshold: three cut-off values, a grading and score type, a score
 * count and integer scale bounds. Nothing ties the values to one another.
 */
namespace SPACommon.Objects
{
  /// <summary>
  /// Holds the data for the criteria scoring threshold
  /// </summary>
  public class CriteriaThreshold
  {

    public double LeftValue
    {
      get;
      set;
    }

    public double MiddleValue
    {
      get;
      set;
    }

    public double RightValue
    {
      get;
      set;
    }
    public GradingType Grading
    {
      get;
      set;
    }

    public ScoreType ScoreType
    {
      get;
      set;
    }

    public int ScoreCount
    {
      get;
      set;
    }

    /// <summary>
    /// Both scale bounds default to 0, unlike ScoringStructure, whose scale starts at 0 to 100.
    /// </summary>
    public int ScaleLeft
    {
      get;
      set;
    }

    public int ScaleRight
    {
      get;
      set;
    }

  }
}
