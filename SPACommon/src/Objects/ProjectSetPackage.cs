using System.Collections.Generic;

namespace SPACommon.Objects
{
  public class ProjectSetPackage
  {
    public List<ProjectFileSet> ProjectItems
    {
      get;
      set;
    }
    public string ProjectSetName
    {
      get;
      set;
    }

    /// <summary>
    /// As of v2.0, the current project is not a collection item via the XML.  It comes in as an itemset placeholder
    /// and comes out as a placeholder
    /// </summary>
    public bool CurrentProjectPlaceHolder
    {
      get;
      set;
    }
  }
}
