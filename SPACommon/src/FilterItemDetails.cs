using System;

namespace SPACommon
{
  /// <summary>
  /// One row of an SPA filter: the task field, its operator and the value, and "and" or "or" for
  /// how the row joins the rows before it.
  /// </summary>
  [Serializable]
  public class FilterItemDetails
  {
    public string FieldName { get; set; }

    public string AndOr { get; set; }

    public ComparisonOperator Operator { get; set; }

    public string Value { get; set; }
  }
}
