/*
 * A serializable snapshot of a task's ids, name, dates, duration, predecessors and resource names.
 * It also keeps the day duration used to express the duration in days. FromTask fills it from an
 * IBelrovelTask, and DurationInDays converts the stored duration.
 */
using System;

namespace SPACommon
{
  [Serializable]
  public class TaskInformation
  {

    public string UniqueIdentifier
    {
      get;
      set;
    }

    public string TaskId
    {
      get;
      set;
    }

    public string TaskName
    {
      get;
      set;
    }

    public double Duration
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

    public string Predecessors
    {
      get;
      set;
    }

    public string ResourceNames
    {
      get;
      set;
    }

    public double DayDuration
    {
      get;
      set;
    }

    public string JustificationText
    {
      get;
      set;
    }

    /// <summary>
    /// Converts a Belrovel Project Task to a SPACommon Task representation
    /// </summary>
    public static TaskInformation FromTask(IBelrovelTask task, double dayDuration)
    {
      // Copies the task fields one for one; JustificationText is not set and stays null.
      TaskInformation taskInfo = new TaskInformation();
      taskInfo.Duration = task.Duration;
      taskInfo.FinishDate = task.Finish;
      taskInfo.Predecessors = task.Predecessors;
      taskInfo.ResourceNames = task.ResourceNames;
      taskInfo.StartDate = task.Start;
      taskInfo.TaskId = task.ID;
      taskInfo.TaskName = task.Name;
      taskInfo.UniqueIdentifier = task.UniqueID;
      taskInfo.DayDuration = dayDuration;

      return taskInfo;
    }

    /// <summary>
    /// Divides Duration by DayDuration times 60: for example Duration 960 with DayDuration 8 gives
    /// 960 / 480 = 2 days.
    /// </summary>
    public double DurationInDays()
    {
      double durationInDays = 0;

      // A zero DayDuration returns 0 instead of dividing by zero, which for doubles would yield
      // infinity or NaN.
      if (DayDuration != 0)
      {
        durationInDays = Duration / (DayDuration * 60);

      }
      return durationInDays;
    }
  }


}
