namespace SPACommon
{
  /// <summary>
  /// Operators of an SPA filter row: equal, not equal, greater than, greater or equal, less than,
  /// less or equal, and the text tests.
  /// </summary>
  public enum ComparisonOperator
  {
    eo,
    ne,
    gt,
    ge,
    lt,
    le,
    contains,
    containsmatchcase,
    notcontain
  }
}
