namespace SPACommon
{
  /// <summary>
  /// Comparison chosen for a criteria input. Stored criteria may hold the number instead of the
  /// name: 0 is greater than, 2 is not greater than.
  /// </summary>
  public enum CriteriaOperatorType
  {
    GreaterThan = 0,
    GreaterOrEqual = 1,
    NotGreaterThan = 2,
    Equal = 3,
    /// <summary>
    /// The lower end of a range: the value given or more. A second input closes the range.
    /// </summary>
    Between = 4
  }
}
