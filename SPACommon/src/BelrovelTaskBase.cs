using System;
using System.Collections.Generic;
using System.Reflection;
using System.Xml.Serialization;

namespace SPACommon
{
    /// <summary>
    /// The plain task that task providers fill: every field of IBelrovelTask as a property. A new
    /// task is active, with empty texts and lists; dates stay at DateTime.MinValue until set.
    /// </summary>
    [Serializable]
    public class BelrovelTaskBase : IBelrovelTask
    {
        public BelrovelTaskBase()
        {
            Initialize();
        }

        /// <summary>
        /// Puts the task in its empty state: active, texts empty, lists empty.
        /// </summary>
        public virtual void Initialize()
        {
            Active = true;
            foreach (PropertyInfo property in typeof(IBelrovelTask).GetProperties())
            {
                if (property.PropertyType == typeof(String) && property.CanWrite)
                {
                    property.SetValue(this, "", null);
                }
            }
            OutlineChildren = new List<IBelrovelTask>();
            Resources = new List<IResource>();
        }

        /// <summary>
        /// A provider's task class reads its own source object here; the plain task has no
        /// source to read, so it refuses.
        /// </summary>
        public virtual bool Convert(Object o, String uniqueQualifier, Dictionary<String, String> filteredTasks)
        {
            HadError = true;
            LastMessage = "No conversion from " + (o == null ? "null" : o.GetType().Name) + " to a task.";
            return false;
        }

        [XmlIgnore]
        public bool HadError { get; protected set; }

        [XmlIgnore]
        public bool HadWarning { get; protected set; }

        [XmlIgnore]
        public String LastMessage { get; protected set; }

        /// <summary>
        /// A copy with its own lists; the tasks and resources in them are shared.
        /// </summary>
        public virtual IBelrovelTask Copy()
        {
            BelrovelTaskBase task = (BelrovelTaskBase)this.MemberwiseClone();
            task.OutlineChildren = OutlineChildren == null ? null : new List<IBelrovelTask>(OutlineChildren);
            task.Resources = Resources == null ? null : new List<IResource>(Resources);
            return task;
        }

        public String TaskProvider { get; set; }

        public bool Active { get; set; }
        public double ACWP { get; set; }
        public double ActualDuration { get; set; }
        public DateTime ActualFinish { get; set; }
        public double ActualOvertimeCost { get; set; }
        public double ActualOvertimeWork { get; set; }
        public DateTime ActualStart { get; set; }
        public double ActualWork { get; set; }
        public double BaselineCost { get; set; }
        public double BaselineDuration { get; set; }
        public String BaselineDurationText { get; set; }
        public bool BaselineDurationEstimated { get; set; }
        public DateTime BaselineFinish { get; set; }
        public String BaselineFinishText { get; set; }
        public DateTime BaselineStart { get; set; }
        public String BaselineStartText { get; set; }
        public double BaselineWork { get; set; }
        public double BCWP { get; set; }
        public double BCWS { get; set; }
        public double BestCaseDuration { get; set; }
        public double WorstCaseDuration { get; set; }
        public double MostLikelyCaseDuration { get; set; }
        public String Calendar { get; set; }
        public ConstraintType ConstraintType { get; set; }
        public ConstraintType ConstraintType2 { get; set; }
        public DateTime ConstraintDate { get; set; }
        public DateTime ConstraintDate2 { get; set; }
        public double Cost { get; set; }
        public double Cost1 { get; set; }
        public double Cost2 { get; set; }
        public double Cost3 { get; set; }
        public double Cost4 { get; set; }
        public double Cost5 { get; set; }
        public double Cost6 { get; set; }
        public double Cost7 { get; set; }
        public double Cost8 { get; set; }
        public double Cost9 { get; set; }
        public double Cost10 { get; set; }
        public double CostVariance { get; set; }
        public DateTime Created { get; set; }
        public bool Critical { get; set; }
        public DateTime Date1 { get; set; }
        public DateTime Date2 { get; set; }
        public DateTime Date3 { get; set; }
        public DateTime Date4 { get; set; }
        public DateTime Date5 { get; set; }
        public DateTime Date6 { get; set; }
        public DateTime Date7 { get; set; }
        public DateTime Date8 { get; set; }
        public DateTime Date9 { get; set; }
        public DateTime Date10 { get; set; }
        public double Duration { get; set; }
        public String DurationText { get; set; }
        public double Duration1 { get; set; }
        public double Duration2 { get; set; }
        public double Duration3 { get; set; }
        public double Duration4 { get; set; }
        public double Duration5 { get; set; }
        public double Duration6 { get; set; }
        public double Duration7 { get; set; }
        public double Duration8 { get; set; }
        public double Duration9 { get; set; }
        public double Duration10 { get; set; }
        public bool DurationEstimated1 { get; set; }
        public bool DurationEstimated2 { get; set; }
        public bool DurationEstimated3 { get; set; }
        public bool DurationEstimated4 { get; set; }
        public bool DurationEstimated5 { get; set; }
        public bool DurationEstimated6 { get; set; }
        public bool DurationEstimated7 { get; set; }
        public bool DurationEstimated8 { get; set; }
        public bool DurationEstimated9 { get; set; }
        public bool DurationEstimated10 { get; set; }
        public double DurationVariance { get; set; }
        public DateTime EarlyFinish { get; set; }
        public DateTime EarlyStart { get; set; }
        public bool ExternalTask { get; set; }
        public DateTime Finish { get; set; }
        public String FinishText { get; set; }
        public DateTime Finish1 { get; set; }
        public DateTime Finish2 { get; set; }
        public DateTime Finish3 { get; set; }
        public DateTime Finish4 { get; set; }
        public DateTime Finish5 { get; set; }
        public DateTime Finish6 { get; set; }
        public DateTime Finish7 { get; set; }
        public DateTime Finish8 { get; set; }
        public DateTime Finish9 { get; set; }
        public DateTime Finish10 { get; set; }
        public double FinishSlack { get; set; }
        public double FinishVariance { get; set; }
        public bool Flag1 { get; set; }
        public bool Flag2 { get; set; }
        public bool Flag3 { get; set; }
        public bool Flag4 { get; set; }
        public bool Flag5 { get; set; }
        public bool Flag6 { get; set; }
        public bool Flag7 { get; set; }
        public bool Flag8 { get; set; }
        public bool Flag9 { get; set; }
        public bool Flag10 { get; set; }
        public bool Flag11 { get; set; }
        public bool Flag12 { get; set; }
        public bool Flag13 { get; set; }
        public bool Flag14 { get; set; }
        public bool Flag15 { get; set; }
        public bool Flag16 { get; set; }
        public bool Flag17 { get; set; }
        public bool Flag18 { get; set; }
        public bool Flag19 { get; set; }
        public bool Flag20 { get; set; }
        public double FreeSlack { get; set; }
        public String ID { get; set; }
        public DateTime LateFinish { get; set; }
        public DateTime LateStart { get; set; }
        public bool LevelIndividualAssignments { get; set; }
        public bool LevelingCanSplit { get; set; }
        public double LevelingDelay { get; set; }
        public bool LinkedFields { get; set; }
        public bool Manual { get; set; }
        public bool Marked { get; set; }
        public bool Milestone { get; set; }
        public String Name { get; set; }
        public String Notes { get; set; }
        public double Number1 { get; set; }
        public double Number2 { get; set; }
        public double Number3 { get; set; }
        public double Number4 { get; set; }
        public double Number5 { get; set; }
        public double Number6 { get; set; }
        public double Number7 { get; set; }
        public double Number8 { get; set; }
        public double Number9 { get; set; }
        public double Number10 { get; set; }
        public double Number11 { get; set; }
        public double Number12 { get; set; }
        public double Number13 { get; set; }
        public double Number14 { get; set; }
        public double Number15 { get; set; }
        public double Number16 { get; set; }
        public double Number17 { get; set; }
        public double Number18 { get; set; }
        public double Number19 { get; set; }
        public double Number20 { get; set; }
        [XmlIgnore]
        public List<IBelrovelTask> OutlineChildren { get; set; }
        public int OutlineLevel { get; set; }
        public String OutlineCode1 { get; set; }
        public String OutlineCode2 { get; set; }
        public String OutlineCode3 { get; set; }
        public String OutlineCode4 { get; set; }
        public String OutlineCode5 { get; set; }
        public String OutlineCode6 { get; set; }
        public String OutlineCode7 { get; set; }
        public String OutlineCode8 { get; set; }
        public String OutlineCode9 { get; set; }
        public String OutlineCode10 { get; set; }
        public String OutlineNumber { get; set; }
        public bool Overallocated { get; set; }
        public double OvertimeCost { get; set; }
        public double OvertimeWork { get; set; }
        public double PercentComplete { get; set; }
        public double PercentWorkComplete { get; set; }
        public String Predecessors { get; set; }
        public DateTime PreleveledFinish { get; set; }
        public DateTime PreleveledStart { get; set; }
        public int Priority { get; set; }
        public String Project { get; set; }
        public bool Recurring { get; set; }
        public double RegularWork { get; set; }
        public double RemainingCost { get; set; }
        public double RemainingDuration { get; set; }
        public double RemainingOvertimeCost { get; set; }
        public double RemainingOvertimeWork { get; set; }
        public double RemainingWork { get; set; }
        public String ResourceInitials { get; set; }
        public String ResourceNames { get; set; }
        [XmlIgnore]
        public List<IResource> Resources { get; set; }
        public DateTime Resume { get; set; }
        public bool Rollup { get; set; }
        public String ScheduledDuration { get; set; }
        public DateTime ScheduledStart { get; set; }
        public DateTime ScheduledFinish { get; set; }
        public DateTime Start { get; set; }
        public String StartText { get; set; }
        public DateTime Start1 { get; set; }
        public DateTime Start2 { get; set; }
        public DateTime Start3 { get; set; }
        public DateTime Start4 { get; set; }
        public DateTime Start5 { get; set; }
        public DateTime Start6 { get; set; }
        public DateTime Start7 { get; set; }
        public DateTime Start8 { get; set; }
        public DateTime Start9 { get; set; }
        public DateTime Start10 { get; set; }
        public double StartSlack { get; set; }
        public double StartVariance { get; set; }
        public DateTime StatusDate { get; set; }
        public DateTime Stop { get; set; }
        public String Subproject { get; set; }
        public String Successors { get; set; }
        public bool Summary { get; set; }
        public String Text1 { get; set; }
        public String Text2 { get; set; }
        public String Text3 { get; set; }
        public String Text4 { get; set; }
        public String Text5 { get; set; }
        public String Text6 { get; set; }
        public String Text7 { get; set; }
        public String Text8 { get; set; }
        public String Text9 { get; set; }
        public String Text10 { get; set; }
        public String Text11 { get; set; }
        public String Text12 { get; set; }
        public String Text13 { get; set; }
        public String Text14 { get; set; }
        public String Text15 { get; set; }
        public String Text16 { get; set; }
        public String Text17 { get; set; }
        public String Text18 { get; set; }
        public String Text19 { get; set; }
        public String Text20 { get; set; }
        public String Text21 { get; set; }
        public String Text22 { get; set; }
        public String Text23 { get; set; }
        public String Text24 { get; set; }
        public String Text25 { get; set; }
        public String Text26 { get; set; }
        public String Text27 { get; set; }
        public String Text28 { get; set; }
        public String Text29 { get; set; }
        public String Text30 { get; set; }
        public double TotalSlack { get; set; }
        public String UniqueID { get; set; }
        public String UniqueQualifier { get; set; }
        public String UniqueIDPredecessors { get; set; }
        public String UniqueIDSuccessors { get; set; }
        public String VAC { get; set; }
        public bool Warning { get; set; }
        public String WBS { get; set; }
        public String WBSPredecessors { get; set; }
        public String WBSSuccessors { get; set; }
        public double Work { get; set; }
        public double WorkVariance { get; set; }
        public String JustificationText { get; set; }
    }
}
