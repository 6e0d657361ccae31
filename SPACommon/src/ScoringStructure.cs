/*
 * A mutable scoring setup: a grading type, three cut-off values, a scale that defaults to 0
 * through 100, and a colour count that defaults to three. makeBoolean turns it into a two-colour
 * boolean grade.
 */
namespace SPACommon
{
  public class ScoringStructure
  {
    private GradingType gradeType;
    private double left;
    private double middle;
    private double right;
    private double scaleLeft = 0;
    private double scaleRight = 100;
    private int colorCount = 3;

    public GradingType GradeType
    {
      get { return gradeType; }
      set { gradeType = value; }
    }

    public double Left
    {
      get { return left; }
      set { left = value; }
    }

    public double Middle
    {
      get { return middle; }
      set { middle = value; }
    }

    public double Right
    {
      get { return right; }
      set { right = value; }
    }

    public double ScaleLeft
    {
      get { return scaleLeft; }
      set { scaleLeft = value; }
    }

    public double ScaleRight
    {
      get { return scaleRight; }
      set { scaleRight = value; }
    }

    public int ColorCount
    {
      get { return colorCount; }
      set { colorCount = value; }
    }


    /// <summary>
    /// Overwrites the grade type, the cut-offs (0, 1, 0) and the colour count, but keeps ScaleLeft
    /// and ScaleRight as they were.
    /// </summary>
    public void makeBoolean()
    {
      this.gradeType = GradingType.BooleanGrade;
      this.left = 0;
      this.middle = 1;
      this.right = 0;
      this.colorCount = 2;
    }


  }
}
