namespace SPACommon
{
  /// <summary>
  /// Units for durations and slack, from the smallest to the largest.
  /// </summary>
  public enum DurationUnits
  {
    Minute = 0,
    Hour = 1,
    Day = 2,
    Days = Day,
    days = Day,
    Week = 3,
    Month = 4
  }
}
