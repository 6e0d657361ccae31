namespace SPACommon
{
  /// <summary>
  /// Task constraint kinds, numbered as the scheduling tools number them. The files use a long,
  /// a short and an upper-case spelling; spellings of one constraint share one value.
  /// </summary>
  public enum ConstraintType
  {
    AsSoonAsPossible = 0,
    AsLateAsPossible = 1,
    MustStartOn = 2,
    MustFinishOn = 3,
    StartNoEarlierThan = 4,
    StartNoLaterThan = 5,
    FinishNoEarlierThan = 6,
    FinishNoLaterThan = 7,

    ASAP = AsSoonAsPossible,
    ALAP = AsLateAsPossible,
    MUST_START_ON = MustStartOn,
    MUST_FINISH_ON = MustFinishOn,
    SNLT = StartNoLaterThan,
    START_NO_LATER_THAN = StartNoLaterThan,
    OnOrBeforeStart = StartNoLaterThan,
    FNLT = FinishNoLaterThan,
    FINISH_NO_LATER_THAN = FinishNoLaterThan,
    OnOrBeforeFinish = FinishNoLaterThan
  }
}
