/*
 * A serializable prerequisite that pairs a filter id with a scorecard colour and an equal or
 * not-equal flag, with a value comparison and a shallow copy.
 */
using System;

namespace SPACommon.Objects
{
  [Serializable]
  public class PrerequisiteCriteriaItem
  {
    private string filterId;
    private bool isEqual;
    private ScorecardColors scoreCardColor;

    public string FilterId
    {
      get { return filterId; }
      set { filterId = value; }
    }

    public bool IsEqual
    {
      get { return isEqual; }
      set { isEqual = value; }
    }

    public ScorecardColors ScoreCardColor
    {
      get { return scoreCardColor; }
      set { scoreCardColor = value; }
    }

    /// <summary>
    /// Compares all three fields by value. This overloads rather than overrides object.Equals, so
    /// collections using the default comparer do not call it.
    /// </summary>
    public bool Equals(PrerequisiteCriteriaItem item)
    {
      return (FilterId == item.FilterId && IsEqual == item.IsEqual && ScoreCardColor == item.ScoreCardColor);
    }

    public PrerequisiteCriteriaItem Clone()
    {
      // A shallow copy is enough because every field is a string, bool or enum.
      return this.MemberwiseClone() as PrerequisiteCriteriaItem;
    }

  }
}
