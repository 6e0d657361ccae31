namespace SPACommon
{
  public static class IBelrovelTaskExtensions
  {
    /// <summary>
    /// Removes the qualifier and every pipe from UniqueID. For example, "Q|12" with qualifier "Q"
    /// gives "12". When there is no qualifier, UniqueID is returned unchanged, pipes included.
    /// </summary>
    public static string StrippedUniqueID(this IBelrovelTask task)
    {
      string uniqueId = task.UniqueID;
      if (!string.IsNullOrEmpty(task.UniqueQualifier))
      {
        uniqueId = uniqueId.Replace(task.UniqueQualifier, "");
        uniqueId = uniqueId.Replace("|", "");
      }

      return uniqueId;
    }

    public static bool IsNullOrInactive(this IBelrovelTask task)
    {
      return task == null || !task.Active;
    }

    public static bool IsInactive(this IBelrovelTask task)
    {
      return !task.Active;
    }

    /// <summary>
    /// A duration is valid when it is a number of zero or more and its text, where there is one,
    /// starts with a number, as "5 days" or "2.5w?" do; plain text such as "TBD" is not.
    /// </summary>
    public static bool IsValidDuration(this IBelrovelTask task, double duration, string durationText)
    {
      if (double.IsNaN(duration) || double.IsInfinity(duration) || duration < 0)
      {
        return false;
      }
      string text = (durationText ?? "").Trim();
      return text.Length == 0 || char.IsDigit(text[0]) || (text[0] == '.' && text.Length > 1 && char.IsDigit(text[1]));
    }
  }
}
