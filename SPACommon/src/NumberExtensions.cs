using System;

namespace SPACommon
{
  public static class NumberExtensions
  {
    /// <summary>
    /// False for NaN and for both infinities.
    /// </summary>
    public static bool IsANumber(this float value)
    {
      return !float.IsNaN(value) && !float.IsInfinity(value);
    }

    public static bool Even(this int value)
    {
      return value % 2 == 0;
    }

    /// <summary>
    /// The percentile (0 to 1) of the values, interpolated between the two nearest ranks as
    /// spreadsheets do: the 0.5 percentile of 1, 2, 3, 4 is 2.5. No values give 0.
    /// </summary>
    public static double Percentile(this double[] values, double percentile)
    {
      if (values.Length == 0)
      {
        return 0;
      }
      double[] sorted = (double[])values.Clone();
      Array.Sort(sorted);
      double rank = percentile * (sorted.Length - 1);
      int lower = (int)Math.Floor(rank);
      int upper = (int)Math.Ceiling(rank);
      return sorted[lower] + (rank - lower) * (sorted[upper] - sorted[lower]);
    }
  }
}
