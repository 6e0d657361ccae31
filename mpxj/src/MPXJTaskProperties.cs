/*
 * Builds a fixed catalogue of sal task property types. The constructor appends 264 sal.Task*
 * types, one Types.Add call each, to the Types member inherited from sal.TaskProperties; nothing
 * else runs, so the list is complete once construction returns. Every numbered run is contiguous,
 * and no type is added twice. The catalogue includes each type the task readers in this document
 * produce, such as TaskBaseline2Work, TaskDate8 and TaskText7. The sal.Resource* types built by
 * the resource readers appear nowhere in it.
 */
using sal;

namespace mpxj {
    /// <summary>
    /// The class adds no fields or methods of its own; everything it contributes lives in the
    /// constructor, and the collection it fills belongs to the base class.
    /// </summary>
    internal class MPXJTaskProperties: sal.TaskProperties
    {
        #region constructors

        /// <summary>
        /// The order is roughly alphabetical by property name but not strictly. TaskIsExternal
        /// precedes TaskIsEffortDriven, TaskSuccessors precedes TaskStartDate, and the numbered
        /// finish dates follow TaskFinishSlack and TaskFinishVariance. So scan the whole list
        /// rather than a presumed sorted position when checking for a type.
        /// </summary>
        public MPXJTaskProperties()
        {
            // Seven actual-value types open the list: cost, duration, finish date, overtime cost,
            // overtime work, start date and work.
            Types.Add( typeof( sal.TaskActualCost ) );
            Types.Add( typeof( sal.TaskActualDuration ) );
            Types.Add( typeof( sal.TaskActualFinishDate ) );
            Types.Add( typeof( sal.TaskActualOvertimeCost ) );
            Types.Add( typeof( sal.TaskActualOvertimeWork ) );
            Types.Add( typeof( sal.TaskActualStartDate ) );
            Types.Add( typeof( sal.TaskActualWork ) );
            // These are seven unnumbered baseline types. This plain baseline is the only one given
            // FixedCost and FixedCostAccrual entries, which baselines 1 to 10 below lack.
            Types.Add( typeof( sal.TaskBaselineCost ) );
            Types.Add( typeof( sal.TaskBaselineDuration ) );
            Types.Add( typeof( sal.TaskBaselineFinishDate ) );
            Types.Add( typeof( sal.TaskBaselineFixedCost ) );
            Types.Add( typeof( sal.TaskBaselineFixedCostAccrual ) );
            Types.Add( typeof( sal.TaskBaselineStartDate ) );
            Types.Add( typeof( sal.TaskBaselineWork ) );
            // Baselines 1 to 10 contribute five types each, in the fixed order Cost, Duration,
            // FinishDate, StartDate, Work. That makes 50 entries in all, ending at
            // TaskBaseline10Work; keep that shape when adding a field for one baseline number.
            Types.Add( typeof( sal.TaskBaseline1Cost ) );
            Types.Add( typeof( sal.TaskBaseline1Duration ) );
            Types.Add( typeof( sal.TaskBaseline1FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline1StartDate ) );
            Types.Add( typeof( sal.TaskBaseline1Work ) );
            Types.Add( typeof( sal.TaskBaseline2Cost ) );
            Types.Add( typeof( sal.TaskBaseline2Duration ) );
            Types.Add( typeof( sal.TaskBaseline2FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline2StartDate ) );
            // Baseline2WorkReader stores this type into aTask.Baseline2Work, holding a
            // TimeValueFactory result, or stores null when the MPXJ work is missing or zero.
            Types.Add( typeof( sal.TaskBaseline2Work ) );
            Types.Add( typeof( sal.TaskBaseline3Cost ) );
            Types.Add( typeof( sal.TaskBaseline3Duration ) );
            Types.Add( typeof( sal.TaskBaseline3FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline3StartDate ) );
            Types.Add( typeof( sal.TaskBaseline3Work ) );
            Types.Add( typeof( sal.TaskBaseline4Cost ) );
            Types.Add( typeof( sal.TaskBaseline4Duration ) );
            Types.Add( typeof( sal.TaskBaseline4FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline4StartDate ) );
            Types.Add( typeof( sal.TaskBaseline4Work ) );
            Types.Add( typeof( sal.TaskBaseline5Cost ) );
            // Baseline5DurationReader produces TaskBaseline5Duration from baseline 5 duration by
            // the same amount-and-unit conversion.
            Types.Add( typeof( sal.TaskBaseline5Duration ) );
            Types.Add( typeof( sal.TaskBaseline5FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline5StartDate ) );
            Types.Add( typeof( sal.TaskBaseline5Work ) );
            Types.Add( typeof( sal.TaskBaseline6Cost ) );
            Types.Add( typeof( sal.TaskBaseline6Duration ) );
            Types.Add( typeof( sal.TaskBaseline6FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline6StartDate ) );
            Types.Add( typeof( sal.TaskBaseline6Work ) );
            Types.Add( typeof( sal.TaskBaseline7Cost ) );
            Types.Add( typeof( sal.TaskBaseline7Duration ) );
            Types.Add( typeof( sal.TaskBaseline7FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline7StartDate ) );
            Types.Add( typeof( sal.TaskBaseline7Work ) );
            Types.Add( typeof( sal.TaskBaseline8Cost ) );
            Types.Add( typeof( sal.TaskBaseline8Duration ) );
            Types.Add( typeof( sal.TaskBaseline8FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline8StartDate ) );
            // TaskBaseline8Work is filled by Baseline8WorkReader from getBaselineWork(8).
            Types.Add( typeof( sal.TaskBaseline8Work ) );
            Types.Add( typeof( sal.TaskBaseline9Cost ) );
            Types.Add( typeof( sal.TaskBaseline9Duration ) );
            Types.Add( typeof( sal.TaskBaseline9FinishDate ) );
            // TaskBaseline9StartDate is the only baseline date type that a reader in this document
            // builds, from getBaselineStart(9) converted through JavaDate.
            Types.Add( typeof( sal.TaskBaseline9StartDate ) );
            Types.Add( typeof( sal.TaskBaseline9Work ) );
            Types.Add( typeof( sal.TaskBaseline10Cost ) );
            Types.Add( typeof( sal.TaskBaseline10Duration ) );
            Types.Add( typeof( sal.TaskBaseline10FinishDate ) );
            Types.Add( typeof( sal.TaskBaseline10StartDate ) );
            Types.Add( typeof( sal.TaskBaseline10Work ) );
            // Budget cost and work, calendar, constraint and contact sit between the baseline
            // block and the cost block, which starts with the unnumbered TaskCost.
            Types.Add( typeof( sal.TaskBudgetCost ) );
            Types.Add( typeof( sal.TaskBudgetWork ) );
            Types.Add( typeof( sal.TaskCalendar ) );
            Types.Add( typeof( sal.TaskConstraint ) );
            Types.Add( typeof( sal.TaskContact ) );
            Types.Add( typeof( sal.TaskCost ) );
            // Custom costs 1 to 10 form ten entries with no gap, followed by cost variance and
            // created date.
            Types.Add( typeof( sal.TaskCost1 ) );
            Types.Add( typeof( sal.TaskCost2 ) );
            Types.Add( typeof( sal.TaskCost3 ) );
            Types.Add( typeof( sal.TaskCost4 ) );
            Types.Add( typeof( sal.TaskCost5 ) );
            Types.Add( typeof( sal.TaskCost6 ) );
            Types.Add( typeof( sal.TaskCost7 ) );
            Types.Add( typeof( sal.TaskCost8 ) );
            Types.Add( typeof( sal.TaskCost9 ) );
            Types.Add( typeof( sal.TaskCost10 ) );
            Types.Add( typeof( sal.TaskCostVariance ) );
            Types.Add( typeof( sal.TaskCreatedDate ) );
            // These are custom dates 1 to 10. Date8Reader yields TaskDate8 for any non-null MPXJ
            // date and null otherwise.
            Types.Add( typeof( sal.TaskDate1 ) );
            Types.Add( typeof( sal.TaskDate2 ) );
            Types.Add( typeof( sal.TaskDate3 ) );
            Types.Add( typeof( sal.TaskDate4 ) );
            Types.Add( typeof( sal.TaskDate5 ) );
            Types.Add( typeof( sal.TaskDate6 ) );
            Types.Add( typeof( sal.TaskDate7 ) );
            Types.Add( typeof( sal.TaskDate8 ) );
            Types.Add( typeof( sal.TaskDate9 ) );
            Types.Add( typeof( sal.TaskDate10 ) );
            // Deadline, total duration and duration variance come before the ten numbered
            // durations, so TaskDuration1 follows TaskDurationVariance rather than TaskDuration.
            Types.Add( typeof( sal.TaskDeadlineDate ) );
            Types.Add( typeof( sal.TaskDuration ) );
            Types.Add( typeof( sal.TaskDurationVariance ) );
            Types.Add( typeof( sal.TaskDuration1 ) );
            Types.Add( typeof( sal.TaskDuration2 ) );
            Types.Add( typeof( sal.TaskDuration3 ) );
            Types.Add( typeof( sal.TaskDuration4 ) );
            Types.Add( typeof( sal.TaskDuration5 ) );
            Types.Add( typeof( sal.TaskDuration6 ) );
            Types.Add( typeof( sal.TaskDuration7 ) );
            Types.Add( typeof( sal.TaskDuration8 ) );
            Types.Add( typeof( sal.TaskDuration9 ) );
            Types.Add( typeof( sal.TaskDuration10 ) );
            // The early dates and TaskEarnedValueMethod precede the finish group.
            // EarnedValueMethodReader fills TaskEarnedValueMethod with a factory-made
            // sal.earnedvaluemethod.Enumeration.
            Types.Add( typeof( sal.TaskEarlyFinishDate ) );
            Types.Add( typeof( sal.TaskEarlyStartDate ) );
            Types.Add( typeof( sal.TaskEarnedValueMethod ) );
            // The unnumbered finish date, finish slack and finish variance come first, then custom
            // finish dates 1 to 10.
            Types.Add( typeof( sal.TaskFinishDate ) );
            Types.Add( typeof( sal.TaskFinishSlack ) );
            Types.Add( typeof( sal.TaskFinishVariance ) );
            Types.Add( typeof( sal.TaskFinishDate1 ) );
            Types.Add( typeof( sal.TaskFinishDate2 ) );
            Types.Add( typeof( sal.TaskFinishDate3 ) );
            Types.Add( typeof( sal.TaskFinishDate4 ) );
            Types.Add( typeof( sal.TaskFinishDate5 ) );
            Types.Add( typeof( sal.TaskFinishDate6 ) );
            Types.Add( typeof( sal.TaskFinishDate7 ) );
            Types.Add( typeof( sal.TaskFinishDate8 ) );
            Types.Add( typeof( sal.TaskFinishDate9 ) );
            Types.Add( typeof( sal.TaskFinishDate10 ) );
            // Fixed cost and its accrual appear here in task form, separate from the baseline
            // versions near the top of the list.
            Types.Add( typeof( sal.TaskFixedCost ) );
            Types.Add( typeof( sal.TaskFixedCostAccrual ) );
            // Flags form a run of 20, twice the length of the cost, date, duration, finish and
            // start runs. Flag19Reader and Flag20Reader create TaskFlag19 and TaskFlag20 only for
            // a true flag.
            Types.Add( typeof( sal.TaskFlag1 ) );
            Types.Add( typeof( sal.TaskFlag2 ) );
            Types.Add( typeof( sal.TaskFlag3 ) );
            Types.Add( typeof( sal.TaskFlag4 ) );
            Types.Add( typeof( sal.TaskFlag5 ) );
            Types.Add( typeof( sal.TaskFlag6 ) );
            Types.Add( typeof( sal.TaskFlag7 ) );
            Types.Add( typeof( sal.TaskFlag8 ) );
            Types.Add( typeof( sal.TaskFlag9 ) );
            Types.Add( typeof( sal.TaskFlag10 ) );
            Types.Add( typeof( sal.TaskFlag11 ) );
            Types.Add( typeof( sal.TaskFlag12 ) );
            Types.Add( typeof( sal.TaskFlag13 ) );
            Types.Add( typeof( sal.TaskFlag14 ) );
            Types.Add( typeof( sal.TaskFlag15 ) );
            Types.Add( typeof( sal.TaskFlag16 ) );
            Types.Add( typeof( sal.TaskFlag17 ) );
            Types.Add( typeof( sal.TaskFlag18 ) );
            Types.Add( typeof( sal.TaskFlag19 ) );
            Types.Add( typeof( sal.TaskFlag20 ) );
            // Free slack, GUID, the two hyperlink parts, ID and TaskIgnoreResourceCalendar precede
            // the ten TaskIs* entries, which run from critical to summary.
            Types.Add( typeof( sal.TaskFreeSlack ) );
            Types.Add( typeof( sal.TaskGUID ) );
            Types.Add( typeof( sal.TaskHyperlinkAddress ) );
            Types.Add( typeof( sal.TaskHyperlinkSubaddress ) );
            Types.Add( typeof( sal.TaskID ) );
            Types.Add( typeof( sal.TaskIgnoreResourceCalendar ) );
            Types.Add( typeof( sal.TaskIsCritical ) );
            Types.Add( typeof( sal.TaskIsExternal ) );
            Types.Add( typeof( sal.TaskIsEffortDriven ) );
            Types.Add( typeof( sal.TaskIsEstimated ) );
            Types.Add( typeof( sal.TaskIsHideBar ) );
            Types.Add( typeof( sal.TaskIsMarked ) );
            Types.Add( typeof( sal.TaskIsMilestone ) );
            Types.Add( typeof( sal.TaskIsRecurring ) );
            Types.Add( typeof( sal.TaskIsRollup ) );
            Types.Add( typeof( sal.TaskIsSummary ) );
            Types.Add( typeof( sal.TaskLateFinishDate ) );
            Types.Add( typeof( sal.TaskLateStartDate ) );
            // TaskLevelAssignments differs in how its reader fills it. LevelAssignmentsReader
            // builds one on every call with no null or default check, so that reader never leaves
            // it null.
            Types.Add( typeof( sal.TaskLevelAssignments ) );
            Types.Add( typeof( sal.TaskLevelingCanSplit ) );
            Types.Add( typeof( sal.TaskLevelingDelay ) );
            Types.Add( typeof( sal.TaskName ) );
            Types.Add( typeof( sal.TaskNotes ) );
            // Custom numbers 1 to 20 have the same count as the flags.
            Types.Add( typeof( sal.TaskNumber1 ) );
            Types.Add( typeof( sal.TaskNumber2 ) );
            Types.Add( typeof( sal.TaskNumber3 ) );
            Types.Add( typeof( sal.TaskNumber4 ) );
            Types.Add( typeof( sal.TaskNumber5 ) );
            Types.Add( typeof( sal.TaskNumber6 ) );
            Types.Add( typeof( sal.TaskNumber7 ) );
            Types.Add( typeof( sal.TaskNumber8 ) );
            Types.Add( typeof( sal.TaskNumber9 ) );
            Types.Add( typeof( sal.TaskNumber10 ) );
            Types.Add( typeof( sal.TaskNumber11 ) );
            Types.Add( typeof( sal.TaskNumber12 ) );
            Types.Add( typeof( sal.TaskNumber13 ) );
            Types.Add( typeof( sal.TaskNumber14 ) );
            Types.Add( typeof( sal.TaskNumber15 ) );
            Types.Add( typeof( sal.TaskNumber16 ) );
            Types.Add( typeof( sal.TaskNumber17 ) );
            Types.Add( typeof( sal.TaskNumber18 ) );
            Types.Add( typeof( sal.TaskNumber19 ) );
            Types.Add( typeof( sal.TaskNumber20 ) );
            // Ten outline codes come next, followed by outline level and outline number as
            // separate types.
            Types.Add( typeof( sal.TaskOutlineCode1 ) );
            Types.Add( typeof( sal.TaskOutlineCode2 ) );
            Types.Add( typeof( sal.TaskOutlineCode3 ) );
            Types.Add( typeof( sal.TaskOutlineCode4 ) );
            Types.Add( typeof( sal.TaskOutlineCode5 ) );
            Types.Add( typeof( sal.TaskOutlineCode6 ) );
            Types.Add( typeof( sal.TaskOutlineCode7 ) );
            Types.Add( typeof( sal.TaskOutlineCode8 ) );
            Types.Add( typeof( sal.TaskOutlineCode9 ) );
            Types.Add( typeof( sal.TaskOutlineCode10 ) );
            Types.Add( typeof( sal.TaskOutlineLevel ) );
            Types.Add( typeof( sal.TaskOutlineNumber ) );
            // From TaskOverallocated to TaskPriority the order is alphabetical, including the
            // three percent types and the two preleveled dates.
            Types.Add( typeof( sal.TaskOverallocated ) );
            Types.Add( typeof( sal.TaskOvertimeCost ) );
            Types.Add( typeof( sal.TaskOvertimeWork ) );
            // TaskPercentComplete carries an int: PercentCompleteReader truncates with intValue,
            // so 99.9 is stored as 99 and 0.4 as null.
            Types.Add( typeof( sal.TaskPercentComplete ) );
            Types.Add( typeof( sal.TaskPercentWorkComplete ) );
            Types.Add( typeof( sal.TaskPhysicalPercentComplete ) );
            Types.Add( typeof( sal.TaskPredecessors ) );
            Types.Add( typeof( sal.TaskPreleveledFinishDate ) );
            Types.Add( typeof( sal.TaskPreleveledStartDate ) );
            Types.Add( typeof( sal.TaskPriority ) );
            // These are remaining cost, duration and work; RemainingCostReader drops an exact 0.0
            // cost to null.
            Types.Add( typeof( sal.TaskRemainingCost ) );
            Types.Add( typeof( sal.TaskRemainingDuration ) );
            Types.Add( typeof( sal.TaskRemainingWork ) );
            Types.Add( typeof( sal.TaskResumeDate ) );
            Types.Add( typeof( sal.TaskSuccessors ) );
            Types.Add( typeof( sal.TaskStartDate ) );
            // Custom start dates 1 to 10 are placed after TaskSuccessors and TaskStartDate.
            // StartDate1Reader and StartDate8Reader fill TaskStartDate1 and TaskStartDate8 from
            // JavaDate values.
            Types.Add( typeof( sal.TaskStartDate1 ) );
            Types.Add( typeof( sal.TaskStartDate2 ) );
            Types.Add( typeof( sal.TaskStartDate3 ) );
            Types.Add( typeof( sal.TaskStartDate4 ) );
            Types.Add( typeof( sal.TaskStartDate5 ) );
            Types.Add( typeof( sal.TaskStartDate6 ) );
            Types.Add( typeof( sal.TaskStartDate7 ) );
            Types.Add( typeof( sal.TaskStartDate8 ) );
            Types.Add( typeof( sal.TaskStartDate9 ) );
            Types.Add( typeof( sal.TaskStartDate10 ) );
            Types.Add( typeof( sal.TaskStartSlack ) );
            Types.Add( typeof( sal.TaskStartVariance ) );
            // Stop date and subproject close the start group before the text run begins.
            Types.Add( typeof( sal.TaskStopDate ) );
            Types.Add( typeof( sal.TaskSubProject ) );
            // Text fields are the longest numbered run, 1 to 30. Text7Reader produces TaskText7
            // only for a non-null, non-empty string.
            Types.Add( typeof( sal.TaskText1 ) );
            Types.Add( typeof( sal.TaskText2 ) );
            Types.Add( typeof( sal.TaskText3 ) );
            Types.Add( typeof( sal.TaskText4 ) );
            Types.Add( typeof( sal.TaskText5 ) );
            Types.Add( typeof( sal.TaskText6 ) );
            Types.Add( typeof( sal.TaskText7 ) );
            Types.Add( typeof( sal.TaskText8 ) );
            Types.Add( typeof( sal.TaskText9 ) );
            Types.Add( typeof( sal.TaskText10 ) );
            Types.Add( typeof( sal.TaskText11 ) );
            Types.Add( typeof( sal.TaskText12 ) );
            Types.Add( typeof( sal.TaskText13 ) );
            Types.Add( typeof( sal.TaskText14 ) );
            Types.Add( typeof( sal.TaskText15 ) );
            Types.Add( typeof( sal.TaskText16 ) );
            Types.Add( typeof( sal.TaskText17 ) );
            Types.Add( typeof( sal.TaskText18 ) );
            Types.Add( typeof( sal.TaskText19 ) );
            Types.Add( typeof( sal.TaskText20 ) );
            Types.Add( typeof( sal.TaskText21 ) );
            Types.Add( typeof( sal.TaskText22 ) );
            Types.Add( typeof( sal.TaskText23 ) );
            Types.Add( typeof( sal.TaskText24 ) );
            Types.Add( typeof( sal.TaskText25 ) );
            Types.Add( typeof( sal.TaskText26 ) );
            Types.Add( typeof( sal.TaskText27 ) );
            Types.Add( typeof( sal.TaskText28 ) );
            Types.Add( typeof( sal.TaskText29 ) );
            Types.Add( typeof( sal.TaskText30 ) );
            // The last six entries, from total slack to work variance, bring the count to 264.
            Types.Add( typeof( sal.TaskTotalSlack ) );
            Types.Add( typeof( sal.TaskType ) );
            Types.Add( typeof( sal.TaskUniqueID ) );
            Types.Add( typeof( sal.TaskWBSCode ) );
            Types.Add( typeof( sal.TaskWork ) );
            Types.Add( typeof( sal.TaskWorkVariance ) );
        }

        #endregion

	}

}
