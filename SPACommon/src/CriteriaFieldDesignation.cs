namespace SPACommon
{
  /// <summary>
  /// Where a criteria field comes from. No caller names a designation yet, so only the default
  /// value exists; it is named because XML serialisation of a criterion needs a named value.
  /// </summary>
  public enum CriteriaFieldDesignation
  {
    NotSet
  }
}
