/*
 * Defines the contract for one project task in the program's own form, whichever provider supplied
 * it. Convert fills an implementation from a provider object. Its boolean result is backed by
 * HadError, HadWarning and LastMessage for detail. The large property region holds the task's
 * schedule, cost, work, slack and custom fields as plain get/set properties, so any code holding
 * an IBelrovelTask can read or overwrite any of them. OutlineChildren holds further tasks of this
 * same interface, so one task can head a tree of tasks.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;

namespace SPACommon
{
    public interface IBelrovelTask
    {
        /// <summary>
        /// Inialize the Task
        /// </summary>
        void Initialize();

        /// <summary>
        /// Converts the passed in task to an internal representation
        /// </summary>
        /// <param name="o"></param>
        /// <param name="uniqueQualifier">the UID, possible including a valid project ID</param>
        /// <param name="filteredTasks">a dictionary containing filtered tasks, where the key is the UID or value to filter on, returns one of the values of the dictionary</param>
        /// <returns>True when successful</returns>
        bool Convert(Object o, String uniqueQualifier, Dictionary<String, String> filteredTasks);

        /// <summary>
        /// These status members are read-only here, so callers can inspect error and warning state
        /// but only the implementing class changes it. LastMessage is the single text member shared
        /// by both states.
        /// </summary>
        bool HadError { get; }
        bool HadWarning { get; }
        String LastMessage { get; }

        /// <summary>
        /// Gives back a separate IBelrovelTask so that a stored or re-converted task can be worked
        /// on apart from the source instance.
        /// </summary>
        IBelrovelTask Copy();

        /// <summary>
        /// The TaskProvider that provided this task
        /// </summary>
        String TaskProvider { get; set; }

        #region Fields

        bool Active { get; set; }
        double ACWP { get; set; }
        double ActualDuration { get; set; }
        DateTime ActualFinish { get; set; }
        double ActualOvertimeCost { get; set; }
        double ActualOvertimeWork { get; set; }
        DateTime ActualStart { get; set; }
        double ActualWork { get; set; }
        double BaselineCost { get; set; }
        double BaselineDuration { get; set; }
        /// <summary>
        /// Baseline duration appears as a double and as text. The interface declares them as
        /// independent properties, with nothing tying one to the other.
        /// </summary>
        String BaselineDurationText { get; set; }
        /// <summary>
        /// Marks the baseline duration as estimated. It is separate from both the numeric and text
        /// baseline values above.
        /// </summary>
        bool BaselineDurationEstimated { get; set; }
        DateTime BaselineFinish { get; set; }
        String BaselineFinishText { get; set; }
        DateTime BaselineStart { get; set; }
        String BaselineStartText { get; set; }
        double BaselineWork { get; set; }
        double BCWP { get; set; }
        double BCWS { get; set; }

        /// <summary>
        /// These are three separate duration estimates. The interface neither orders them nor
        /// derives Duration from them, so best &lt;= most likely &lt;= worst is not enforced here.
        /// </summary>
        double BestCaseDuration { get; set; }
        double WorstCaseDuration { get; set; }
        double MostLikelyCaseDuration { get; set; }

        String Calendar { get; set; }
        /// <summary>
        /// There are two constraint slots, each read as a pair: ConstraintType goes with
        /// ConstraintDate, and ConstraintType2 goes with ConstraintDate2.
        /// </summary>
        ConstraintType ConstraintType { get; set; }
        ConstraintType ConstraintType2 { get; set; }
        DateTime ConstraintDate { get; set; }
        DateTime ConstraintDate2 { get; set; }
        double Cost { get; set; }
        /// <summary>
        /// Cost1 through Cost10 are ten numbered custom cost slots. The digit in the name is the
        /// only thing that tells one slot from another.
        /// </summary>
        double Cost1 { get; set; }
        double Cost2 { get; set; }
        double Cost3 { get; set; }
        double Cost4 { get; set; }
        double Cost5 { get; set; }
        double Cost6 { get; set; }
        double Cost7 { get; set; }
        double Cost8 { get; set; }
        double Cost9 { get; set; }
        double Cost10 { get; set; }        
        double CostVariance { get; set; }
        DateTime Created { get; set; }
        bool Critical { get; set; }
        /// <summary>
        /// Date1 through Date10 are ten DateTime slots. DateTime is a value type, so a slot can
        /// never be null, and an unused date still has to hold some actual DateTime value.
        /// </summary>
        DateTime Date1 { get; set; }
        DateTime Date2 { get; set; }
        DateTime Date3 { get; set; }
        DateTime Date4 { get; set; }
        DateTime Date5 { get; set; }
        DateTime Date6 { get; set; }
        DateTime Date7 { get; set; }
        DateTime Date8 { get; set; }
        DateTime Date9 { get; set; }
        DateTime Date10 { get; set; }
        /// <summary>
        /// Duration is a double paired with the string DurationText, the same number-and-text
        /// pattern used for baseline, start and finish.
        /// </summary>
        double Duration { get; set; }
        String DurationText { get; set; }
        /// <summary>
        /// Duration1 through Duration10 match DurationEstimated1 through DurationEstimated10 by
        /// number. For example, DurationEstimated3 describes Duration3.
        /// </summary>
        double Duration1 { get; set; }
        double Duration2 { get; set; }
        double Duration3 { get; set; }
        double Duration4 { get; set; }
        double Duration5 { get; set; }
        double Duration6 { get; set; }
        double Duration7 { get; set; }
        double Duration8 { get; set; }
        double Duration9 { get; set; }
        double Duration10 { get; set; }
        bool DurationEstimated1 { get; set; }
        bool DurationEstimated2 { get; set; }
        bool DurationEstimated3 { get; set; }
        bool DurationEstimated4 { get; set; }
        bool DurationEstimated5 { get; set; }
        bool DurationEstimated6 { get; set; }
        bool DurationEstimated7 { get; set; }
        bool DurationEstimated8 { get; set; }
        bool DurationEstimated9 { get; set; }
        bool DurationEstimated10 { get; set; }
        double DurationVariance { get; set; }
        DateTime EarlyFinish { get; set; }
        DateTime EarlyStart { get; set; }
        bool ExternalTask { get; set; }
        /// <summary>
        /// Finish pairs with FinishText, and Finish1 through Finish10 are ten further DateTime
        /// slots that cannot be null.
        /// </summary>
        DateTime Finish { get; set; }
        String FinishText { get; set; }
        DateTime Finish1 { get; set; }
        DateTime Finish2 { get; set; }
        DateTime Finish3 { get; set; }
        DateTime Finish4 { get; set; }
        DateTime Finish5 { get; set; }
        DateTime Finish6 { get; set; }
        DateTime Finish7 { get; set; }
        DateTime Finish8 { get; set; }
        DateTime Finish9 { get; set; }
        DateTime Finish10 { get; set; }
        double FinishSlack { get; set; }
        double FinishVariance { get; set; }
        /// <summary>
        /// Flag1 through Flag20 are twenty boolean slots, twice as many as the numbered date, cost
        /// and duration families.
        /// </summary>
        bool Flag1 { get; set; }
        bool Flag2 { get; set; }
        bool Flag3 { get; set; }
        bool Flag4 { get; set; }
        bool Flag5 { get; set; }
        bool Flag6 { get; set; }
        bool Flag7 { get; set; }
        bool Flag8 { get; set; }
        bool Flag9 { get; set; }
        bool Flag10 { get; set; }
        bool Flag11 { get; set; }
        bool Flag12 { get; set; }
        bool Flag13 { get; set; }
        bool Flag14 { get; set; }
        bool Flag15 { get; set; }
        bool Flag16 { get; set; }
        bool Flag17 { get; set; }
        bool Flag18 { get; set; }
        bool Flag19 { get; set; }
        bool Flag20 { get; set; }
        double FreeSlack { get; set; }
        /// <summary>
        /// ID is a String rather than a number. It is declared separately from UniqueID and
        /// UniqueQualifier below.
        /// </summary>
        String ID { get; set; }
        DateTime LateFinish { get; set; }
        DateTime LateStart { get; set; }
        bool LevelIndividualAssignments { get; set; }
        bool LevelingCanSplit { get; set; }
        double LevelingDelay { get; set; }
        bool LinkedFields { get; set; }
        bool Manual { get; set; }
        bool Marked { get; set; }
        bool Milestone { get; set; }
        String Name { get; set; }
        String Notes { get; set; }
        /// <summary>
        /// Number1 through Number20 are twenty double slots for custom numeric values.
        /// </summary>
        double Number1 { get; set; }
        double Number2 { get; set; }
        double Number3 { get; set; }
        double Number4 { get; set; }
        double Number5 { get; set; }
        double Number6 { get; set; }
        double Number7 { get; set; }
        double Number8 { get; set; }
        double Number9 { get; set; }
        double Number10 { get; set; }
        double Number11 { get; set; }
        double Number12 { get; set; }
        double Number13 { get; set; }
        double Number14 { get; set; }
        double Number15 { get; set; }
        double Number16 { get; set; }
        double Number17 { get; set; }
        double Number18 { get; set; }
        double Number19 { get; set; }
        double Number20 { get; set; }
        /// <summary>
        /// <see cref=" PC.PLANDATAMODELWRAPPERLib.PlanDataModelWrapperConstants.pjTaskOutlineChildren"/>
        /// </summary>
        List<IBelrovelTask> OutlineChildren { get; set; }
        /// <summary>
        /// OutlineLevel is declared beside the OutlineChildren list, but the interface does not
        /// check that a child's level is one deeper than its parent's.
        /// </summary>
        int OutlineLevel { get; set; }
        /// <summary>
        /// OutlineCode1 through OutlineCode10 are ten string slots.
        /// </summary>
        String OutlineCode1 { get; set; }
        String OutlineCode2 { get; set; }
        String OutlineCode3 { get; set; }
        String OutlineCode4 { get; set; }
        String OutlineCode5 { get; set; }
        String OutlineCode6 { get; set; }
        String OutlineCode7 { get; set; }
        String OutlineCode8 { get; set; }
        String OutlineCode9 { get; set; }
        String OutlineCode10 { get; set; }
        String OutlineNumber { get; set; }
        bool Overallocated { get; set; }
        double OvertimeCost { get; set; }
        double OvertimeWork { get; set; }
        /// <summary>
        /// Both percentages are doubles with no declared range. Whether 50 or 0.5 means half-done
        /// is left to the implementation and the code reading it.
        /// </summary>
        double PercentComplete { get; set; }
        double PercentWorkComplete { get; set; }
        /// <summary>
        /// Predecessors, UniqueIDPredecessors and WBSPredecessors are each a plain String. Any list
        /// format inside them is set by the implementation, not by this interface.
        /// </summary>
        String Predecessors { get; set; }
        DateTime PreleveledFinish { get; set; }
        DateTime PreleveledStart { get; set; }
        int Priority { get; set; }
        String Project { get; set; }
        bool Recurring { get; set; }
        double RegularWork { get; set; }
        double RemainingCost { get; set; }
        double RemainingDuration { get; set; }
        double RemainingOvertimeCost { get; set; }
        double RemainingOvertimeWork { get; set; }
        double RemainingWork { get; set; }
        String ResourceInitials { get; set; }
        String ResourceNames { get; set; }        
        /// <summary>
        /// Resources is a typed list, while ResourceNames and ResourceInitials are plain strings.
        /// The interface declares no link between the list and the strings.
        /// </summary>
        List<IResource> Resources { get; set; }
        DateTime Resume { get; set; }
        bool Rollup { get; set; }
        /// <summary>
        /// ScheduledDuration is a String, unlike the double Duration, so comparing the two needs a
        /// conversion first.
        /// </summary>
        String ScheduledDuration { get; set; }
        /// <summary>
        /// <see cref=" PC.PLANDATAMODELWRAPPERLib.PlanDataModelWrapperConstants.pjTaskScheduledStart"/>
        /// </summary>
        DateTime ScheduledStart { get; set; }
        /// <summary>
        ///<see cref=" PC.PLANDATAMODELWRAPPERLib.PlanDataModelWrapperConstants.pjTaskScheduledFinish"/>
        /// </summary>
        DateTime ScheduledFinish { get; set; }
        /// <summary>
        /// Start pairs with StartText in the same number-and-text pattern as Finish and FinishText.
        /// </summary>
        DateTime Start { get; set; }
        String StartText { get; set; }
        /// <summary>
        /// Start1 through Start10 are ten further DateTime slots.
        /// </summary>
        DateTime Start1 { get; set; }
        DateTime Start2 { get; set; }
        DateTime Start3 { get; set; }
        DateTime Start4 { get; set; }
        DateTime Start5 { get; set; }
        DateTime Start6 { get; set; }

        DateTime Start7 { get; set; }
        DateTime Start8 { get; set; }
        DateTime Start9 { get; set; }
        DateTime Start10 { get; set; }

        double StartSlack { get; set; }
        double StartVariance { get; set; }
        DateTime StatusDate { get; set; }
        DateTime Stop { get; set; }
        String Subproject { get; set; }
        String Successors { get; set; }
        bool Summary { get; set; }
        /// <summary>
        /// Text1 through Text30 are thirty string slots, the largest numbered family in the
        /// interface.
        /// </summary>
        String Text1 { get; set; }
        String Text2 { get; set; }
        String Text3 { get; set; }
        String Text4 { get; set; }
        String Text5 { get; set; }
        String Text6 { get; set; }
        String Text7 { get; set; }
        String Text8 { get; set; }
        String Text9 { get; set; }
        String Text10 { get; set; }
        String Text11 { get; set; }
        String Text12 { get; set; }
        String Text13 { get; set; }
        String Text14 { get; set; }
        String Text15 { get; set; }
        String Text16 { get; set; }
        String Text17 { get; set; }
        String Text18 { get; set; }
        String Text19 { get; set; }
        String Text20 { get; set; }
        String Text21 { get; set; }
        String Text22 { get; set; }
        String Text23 { get; set; }
        String Text24 { get; set; }
        String Text25 { get; set; }
        String Text26 { get; set; }
        String Text27 { get; set; }
        String Text28 { get; set; }
        String Text29 { get; set; }
        String Text30 { get; set; }
        double TotalSlack { get; set; }
        /// <summary>
        /// The short unique identfier number, this is where most users realzie a conflict, in MSP 2007 this is unique
        /// across all files, but not always before then, use the UniqueQualifier for a fully unique identifier
        /// </summary>
        String UniqueID { get; set; }
        /// <summary>
        /// this is the fully unique identifier, in whatever format establsihed by the providing object.
        /// originally this was a string mixture of the ProjectID (random) and the SimpleID (not always unique)
        /// </summary>
        String UniqueQualifier { get; set; }
        /// <summary>
        /// These are the predecessor and successor lists keyed by UniqueID, held as strings like
        /// the ID-based Predecessors and Successors.
        /// </summary>
        String UniqueIDPredecessors { get; set; }
        String UniqueIDSuccessors { get; set; }
        /// <summary>
        /// VAC is a String, while CostVariance, WorkVariance and the other variances are doubles,
        /// so arithmetic on VAC needs parsing first.
        /// </summary>
        String VAC { get; set; }
        /// <summary>
        /// Warning is a settable task property. It is separate from the read-only HadWarning status
        /// on the interface.
        /// </summary>
        bool Warning { get; set; }
        /// <summary>
        /// Task WBS, also available in OutlineNumber
        /// </summary>
        String WBS { get; set; }
        /// <summary>
        /// These are the WBS-keyed predecessor and successor strings, the third set of link lists
        /// beside the ID and UniqueID ones.
        /// </summary>
        String WBSPredecessors { get; set; }
        String WBSSuccessors { get; set; }
        double Work { get; set; }
        double WorkVariance { get; set; }

        /// <summary>
        /// JustificationText is free text with no format or length set by the interface.
        /// </summary>
        String JustificationText { get; set; }

        #endregion
    }
}
