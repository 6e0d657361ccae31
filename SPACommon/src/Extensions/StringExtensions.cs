namespace SPACommon.Extensions
{
  public static class StringExtensions
  {
    /// <summary>
    /// How many times the character occurs in the text; "4,7,9" holds two commas.
    /// </summary>
    public static int CountCharacters(this string text, char character)
    {
      int count = 0;
      foreach (char c in text)
      {
        if (c == character)
        {
          count++;
        }
      }
      return count;
    }
  }
}
