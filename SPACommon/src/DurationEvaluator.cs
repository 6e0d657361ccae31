namespace SPACommon
{
  /// <summary>
  /// Comparison of a task duration with a fixed number of units.
  /// </summary>
  public enum DurationEvaluator
  {
    Greater,
    LessThan
  }
}
