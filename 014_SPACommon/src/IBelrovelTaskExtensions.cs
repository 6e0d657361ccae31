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
  }
}
