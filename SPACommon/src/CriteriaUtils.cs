using System;
using System.Collections.Generic;

namespace SPACommon
{
  /// <summary>
  /// The task tests, duration and slack conversions and field look-ups the criteria share, and the
  /// licence check that guards the licensed criteria. Durations and slack are stored in minutes;
  /// the day duration is the number of working hours in a day.
  /// </summary>
  public class CriteriaUtils
  {
    /// <summary>
    /// Where KeyManager keeps the licence key of the analyser.
    /// </summary>
    private static readonly string keyFileName = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData)
      + @"\Belrovel Software\Belrovel Project Analyzer\spa.dat";

    private int passedOver;

    /// <summary>
    /// 1 when the stored licence key is valid for the standard or the pro product, as KeyManager
    /// checks it; 0 otherwise.
    /// </summary>
    public int Unity()
    {
      using (MCKeyManager keyManager = new MCKeyManager(keyFileName, 8))
      {
        if (keyManager.IsKeyValid(keyManager.GetStoredKey()))
        {
          return 1;
        }
      }
      using (MCKeyManager keyManagerPro = new MCKeyManager(keyFileName, 1))
      {
        if (keyManagerPro.IsKeyValid(keyManagerPro.GetStoredKey()))
        {
          return 1;
        }
      }
      return 0;
    }

    /// <summary>
    /// Counts a task the criteria passed over as null or inactive.
    /// </summary>
    public void Add()
    {
      passedOver++;
    }

    public bool IsMilestoneTask(IBelrovelTask task)
    {
      return task.Milestone;
    }

    public bool IsCompleteTask(IBelrovelTask task)
    {
      return task.PercentComplete >= 100;
    }

    /// <summary>
    /// A detail task that is not complete; summary tasks are not counted.
    /// </summary>
    public bool IsIncompleteTask(IBelrovelTask task)
    {
      return !task.Summary && !IsCompleteTask(task);
    }

    public bool IsIncompleteCriticalTask(IBelrovelTask task)
    {
      return IsIncompleteTask(task) && task.Critical;
    }

    /// <summary>
    /// A task that carries work: not a summary, not a milestone, and lasting more than zero days.
    /// </summary>
    public bool IsEffortTask(IBelrovelTask task, double dayDuration)
    {
      return !task.Summary && !IsMilestoneTask(task) && DurationValueIn(DurationUnits.Days, task, dayDuration) > 0;
    }

    /// <summary>
    /// A task tied to a date: any constraint other than as soon or as late as possible.
    /// </summary>
    public bool IsConstrainedTask(IBelrovelTask task)
    {
      return task.ConstraintType != ConstraintType.AsSoonAsPossible && task.ConstraintType != ConstraintType.AsLateAsPossible;
    }

    public bool IsActualFinishBeforeStart(IBelrovelTask task)
    {
      return task.ActualStart != DateTime.MinValue && task.ActualFinish != DateTime.MinValue && task.ActualFinish < task.ActualStart;
    }

    /// <summary>
    /// A detail task without an actual finish that has no predecessor.
    /// </summary>
    public bool IsMissingPredecessors(IBelrovelTask task)
    {
      return !task.Summary && task.ActualFinish == DateTime.MinValue && !HasLinks(task.Predecessors, task.UniqueIDPredecessors);
    }

    /// <summary>
    /// A detail task without an actual finish that has no successor.
    /// </summary>
    public bool IsMissingSuccessors(IBelrovelTask task)
    {
      return !task.Summary && task.ActualFinish == DateTime.MinValue && !HasLinks(task.Successors, task.UniqueIDSuccessors);
    }

    public bool IsMissingWBS(IBelrovelTask task)
    {
      return string.IsNullOrWhiteSpace(task.WBS);
    }

    /// <summary>
    /// A detail task without an actual finish that has no baseline finish.
    /// </summary>
    public bool IsMissingBaselineTask(IBelrovelTask task)
    {
      return !task.Summary && task.ActualFinish == DateTime.MinValue && task.BaselineFinish == DateTime.MinValue;
    }

    public bool IsSummaryWithPredecessors(IBelrovelTask task)
    {
      return task.Summary && HasLinks(task.Predecessors, task.UniqueIDPredecessors);
    }

    public bool IsSummaryWithSuccessors(IBelrovelTask task)
    {
      return task.Summary && HasLinks(task.Successors, task.UniqueIDSuccessors);
    }

    public bool IsSummariesWithResources(IBelrovelTask task)
    {
      return task.Summary && (!string.IsNullOrEmpty(task.ResourceNames) || (task.Resources != null && task.Resources.Count > 0));
    }

    /// <summary>
    /// True when one of the task's predecessor links is other than finish-to-start, as in "12SS"
    /// or "12FF+2d".
    /// </summary>
    public bool WithNonFinishToStartPredecessors(IBelrovelTask task)
    {
      if (string.IsNullOrEmpty(task.Predecessors))
      {
        return false;
      }
      foreach (string link in task.Predecessors.Split(','))
      {
        if (link.Trim().Length > 0 && TaskDependencyHelper.getLinkType(link.Trim()) != "FS")
        {
          return true;
        }
      }
      return false;
    }

    public bool PctEqZero(IBelrovelTask task)
    {
      return task.PercentComplete == 0;
    }

    public bool PctLT100(IBelrovelTask task)
    {
      return task.PercentComplete < 100;
    }

    public bool DurationEvaluation(IBelrovelTask task, DurationUnits units, CriteriaOperatorType operatorType, int value, double dayDuration)
    {
      return Compare(DurationValueIn(units, task, dayDuration), operatorType, value);
    }

    public bool DurationEvaluation(IBelrovelTask task, DurationUnits units, DurationEvaluator evaluator, int value, double dayDuration)
    {
      double duration = DurationValueIn(units, task, dayDuration);
      return evaluator == DurationEvaluator.Greater ? duration > value : duration < value;
    }

    /// <summary>
    /// The task's duration, or its baseline duration, in the units given.
    /// </summary>
    public double DurationValueIn(DurationUnits units, IBelrovelTask task, double dayDuration, bool baseline = false)
    {
      return MinutesIn(units, baseline ? task.BaselineDuration : task.Duration, dayDuration);
    }

    public double SlackValueIn(DurationUnits units, IBelrovelTask task, double dayDuration)
    {
      return MinutesIn(units, task.TotalSlack, dayDuration);
    }

    /// <summary>
    /// Compares the task's total slack in days with the number of days given.
    /// </summary>
    public static bool SlackConditionMet(IBelrovelTask task, int days, CriteriaOperatorType operatorType, double dayDuration)
    {
      return Compare(MinutesIn(DurationUnits.Days, task.TotalSlack, dayDuration), operatorType, days);
    }

    /// <summary>
    /// The task field a criteria input names. The input may carry a definition already, or name
    /// the field by a CriteriaFieldType, its number or its name.
    /// </summary>
    public static CriteriaFieldDefinition GetFieldDefinition(CriteriaInput input)
    {
      if (input.FieldDef != null)
      {
        return input.FieldDef;
      }
      if (input.InputValue is CriteriaFieldDefinition)
      {
        return (CriteriaFieldDefinition)input.InputValue;
      }
      CriteriaFieldType fieldType;
      if (input.InputValue is CriteriaFieldType)
      {
        fieldType = (CriteriaFieldType)input.InputValue;
      }
      else if (input.InputValue is int)
      {
        fieldType = (CriteriaFieldType)(int)input.InputValue;
      }
      else
      {
        fieldType = (CriteriaFieldType)Enum.Parse(typeof(CriteriaFieldType), Convert.ToString(input.InputValue), true);
      }
      return new CriteriaFieldDefinition(fieldType, input.InputType, CriteriaFieldDesignation.NotSet);
    }

    private static bool HasLinks(string links, string uniqueIDLinks)
    {
      return !string.IsNullOrWhiteSpace(links) || !string.IsNullOrWhiteSpace(uniqueIDLinks);
    }

    /// <summary>
    /// Between is the lower end of a range: the value given or more. A second input closes the
    /// range.
    /// </summary>
    public static bool Compare(double actual, CriteriaOperatorType operatorType, int value)
    {
      switch (operatorType)
      {
        case CriteriaOperatorType.GreaterThan:
          return actual > value;
        case CriteriaOperatorType.GreaterOrEqual:
        case CriteriaOperatorType.Between:
          return actual >= value;
        case CriteriaOperatorType.NotGreaterThan:
          return actual <= value;
        default:
          return actual == value;
      }
    }

    /// <summary>
    /// Minutes in other units: an hour is 60 minutes, a day the day duration in hours, a week
    /// five days and a month twenty. A day duration of 0 gives 0 days.
    /// </summary>
    private static double MinutesIn(DurationUnits units, double minutes, double dayDuration)
    {
      switch (units)
      {
        case DurationUnits.Minute:
          return minutes;
        case DurationUnits.Hour:
          return minutes / 60.0;
      }
      if (dayDuration == 0)
      {
        return 0;
      }
      double days = minutes / (dayDuration * 60.0);
      switch (units)
      {
        case DurationUnits.Week:
          return days / 5.0;
        case DurationUnits.Month:
          return days / 20.0;
        default:
          return days;
      }
    }
  }
}
