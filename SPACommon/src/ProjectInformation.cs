using System;
using System.Collections.Generic;
using System.Linq;

namespace SPACommon
{
  public class ProjectInformation
  {
    /// <summary>
    /// For storing the day duration for saving the project (work days)
    /// </summary>
    public double DayDuration
    {
      get;
      set;
    }

    public ITaskProvider TaskProvider
    {
      get;
      set;
    }

    public DateTime StatusDate
    {
      get;
      set;
    }

    public DateTime StartDate
    {
      get;
      set;
    }

    public DateTime FinishDate
    {
      get;
      set;
    }

    public DateTime BaselineStartDate
    {
      get;
      set;
    }

    public DateTime BaselineFinishDate
    {
      get;
      set;
    }

    public double BaselineDuration
    {
      get;
      set;
    }

    public double Duration
    {
      get;
      set;
    }

    public string ProjectName
    {
      get;
      set;
    }

    public DateTime LastModificationDate
    {
      get;
      set;
    }

    /// <summary>
    /// False if the newly created tasks will be automatically scheduled, true if they will be manual
    /// </summary>
    public bool NewTasksCreatedAsManual
    {
      get;
      set;
    }

    /// <summary>
    /// SPACommon list of all resources in the project read from the file.  This list does not get updated as tasks are added to the project.
    /// </summary>
    public List<IResource> ResourceList
    {
      get;
      set;
    }

    #region Constructor
    /// <summary>
    /// Starts with an empty resource list so callers can add to it without a null check; the other
    /// properties keep their defaults.
    /// </summary>
    public ProjectInformation()
    {
      this.NewTasksCreatedAsManual = false;
      this.ResourceList = new List<IResource>();
    }
    #endregion
  }


  
}
