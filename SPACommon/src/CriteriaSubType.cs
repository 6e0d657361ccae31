namespace SPACommon
{
  /// <summary>
  /// Marks criteria inputs that belong to a constraint; NotSet for all others.
  /// </summary>
  public enum CriteriaSubType
  {
    NotSet = 0,
    Unset = NotSet,
    Primary = 1
  }
}
