/*
 * Pairs a project file set with the date its task information was stored.
 */
using System;

namespace SPACommon
{
  [Serializable]
  public class StoredTaskInformation
  {

    public ProjectFileSet ProjectItem
    {
      get;
      set;
    }

    public DateTime StorageDate
    {
      get;
      set;
    }
  }
}
