namespace SPACommon
{
  /// <summary>
  /// How a criteria score is graded into colours. The files spell the same grading in several ways;
  /// spellings of one grading share one value:
  /// NoGrade: the score is shown for information only, without a colour.
  /// LowerIsBetter: up to LeftValue is green, up to MiddleValue yellow, above it red.
  /// HigherIsBetter: the same bands the other way round.
  /// Ideal: LeftValue is the target, MiddleValue the green half-width and EndValue the yellow band
  /// on each side.
  /// Compliant: pass or fail; any matched task fails.
  /// CalculatedDate: the score is a date and carries no grade.
  /// Percent is read as higher-is-better by one analyzer table and as pass-or-fail by the other,
  /// and both list it beside those gradings, so it keeps a value of its own.
  /// </summary>
  public enum GradingType
  {
    NoGrade = 0,
    Informative = NoGrade,
    Informational = NoGrade,
    InfoOnly = NoGrade,
    Average = NoGrade,
    Independent = NoGrade,

    LowerIsBetter = 1,
    Yes = LowerIsBetter,
    LowerBetter = LowerIsBetter,
    LessThan = LowerIsBetter,
    LessThanEquals = LowerIsBetter,
    Below = LowerIsBetter,
    Count = LowerIsBetter,
    Penta = LowerIsBetter,
    DecreasingPercent = LowerIsBetter,
    LeftRightMinus = LowerIsBetter,
    LOWEST_SCORE_FIRST = LowerIsBetter,
    GreenRedColors = LowerIsBetter,
    RawCount = LowerIsBetter,
    FuzzyLogic = LowerIsBetter,
    Between = LowerIsBetter,
    AboveAndBelow = LowerIsBetter,
    Range = LowerIsBetter,
    Colored = LowerIsBetter,

    HigherIsBetter = 2,
    No = HigherIsBetter,
    HigherBetter = HigherIsBetter,
    GreaterThan = HigherIsBetter,
    GreaterThanEquals = HigherIsBetter,
    Percentage = HigherIsBetter,
    Linear = HigherIsBetter,
    MultiColored = HigherIsBetter,

    Ideal = 3,
    Mid = Ideal,
    LowMiddleGood = Ideal,
    PercentRange = Ideal,
    LinearRange = Ideal,
    LeftRightMiddle = Ideal,

    Compliant = 4,
    NonCompliant = Compliant,
    PassOrFail = Compliant,
    Bounds = Compliant,
    Boolean = Compliant,
    BooleanGrade = Compliant,
    BooleanCheck = Compliant,
    BooleanFail = Compliant,
    Binary = Compliant,
    TrueFalse = Compliant,
    ZeroOneTwo = Compliant,
    Equal = Compliant,
    UserSpecifiedFuzzyLogic = Compliant,
    grades = Compliant,

    CalculatedDate = 5,

    Percent = 6
  }
}
