/*
 * Describes one output: whether it shows a display or writes a file, and under what file name. It
 * also holds the project file set it belongs to, a display name and a small image.
 */
using System;

namespace SPACommon.Objects
{
  public class OutputDefinition
  {
    public string Id 
    { 
      get; 
      set; 
    }
    public bool HasOutputDisplay 
    { 
      get; 
      set; 
    }
    public bool HasOutputFile 
    { 
      get; 
      set; 
    }
    public string OutputFileName 
    { 
      get; 
      set; 
    }
    public ProjectFileSet ProjectItem 
    { 
      get; 
      set; 
    }
    public string DisplayName 
    { 
      get; 
      set; 
    }

    /// <summary>
    /// The image on the pages, will be 48x48
    /// </summary>
    public string SmallImageFile
    {
      get;
      set;
    }

    public OutputDefinition()
    {
      // Each new instance gets a fresh GUID string, so separately built definitions have distinct
      // Ids until Id is overwritten.
      this.Id = System.Guid.NewGuid().ToString();
    }

  }
}
