namespace SPACommon
{
  public static class ConstraintTypeExtensions
  {
    /// <summary>
    /// The constraint as the scheduling tools name it, for example "Must Start On".
    /// </summary>
    public static string ConstraintTypeToText(this ConstraintType constraintType)
    {
      switch (constraintType)
      {
        case ConstraintType.AsSoonAsPossible:
          return "As Soon As Possible";
        case ConstraintType.AsLateAsPossible:
          return "As Late As Possible";
        case ConstraintType.MustStartOn:
          return "Must Start On";
        case ConstraintType.MustFinishOn:
          return "Must Finish On";
        case ConstraintType.StartNoEarlierThan:
          return "Start No Earlier Than";
        case ConstraintType.StartNoLaterThan:
          return "Start No Later Than";
        case ConstraintType.FinishNoEarlierThan:
          return "Finish No Earlier Than";
        case ConstraintType.FinishNoLaterThan:
          return "Finish No Later Than";
        default:
          return constraintType.ToString();
      }
    }
  }
}
