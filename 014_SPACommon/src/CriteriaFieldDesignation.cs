namespace SPACommon
{
  /// <summary>
  /// Where a criteria field comes from. No caller names a designation yet, so there is only the
  /// value a new field definition has; XML storage of criteria needs a named value.
  /// </summary>
  public enum CriteriaFieldDesignation
  {
    NotSet
  }
}
