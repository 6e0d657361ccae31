namespace SPACommon
{
  /// <summary>
  /// Where a criteria field comes from. No caller names a designation yet, so only the default
  /// value exists.
  /// </summary>
  public enum CriteriaFieldDesignation
  {
  }
}
