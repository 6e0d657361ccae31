/*
 * Builds the ordered list of the 264 task property readers, each a TaskPropertyReader whose Read
 * takes an MPXJ task and fills in part of the matching Task. Because this is a List, it keeps the
 * order of the Add calls, so code iterating it runs the readers in exactly this sequence. A reader
 * left out of this list is not run by anything that iterates it. Each reader whose code appears
 * alongside writes only its own property, so for those readers the order has no effect on the
 * result.
 */
using System.Collections.Generic;

namespace mpxj {
    /// <summary>
    /// Deriving from List lets callers iterate, count or extend the readers like any other List.
    /// </summary>
    class TaskPropertyReaderList : List<TaskPropertyReader> {

        /// <summary>
        /// Every reader is constructed here. Constructor work, such as WorkReader creating its
        /// TimeValueFactory, therefore happens once for each list built.
        /// </summary>
        public TaskPropertyReaderList() {

            // Actual values come first: cost, duration, finish and start dates, overtime cost and
            // work, and work.
            Add( new ActualCostReader()) ;
            Add( new ActualDurationReader()) ;
            Add( new ActualFinishDateReader()) ;
            Add( new ActualOvertimeCostReader()) ;
            Add( new ActualOvertimeWorkReader()) ;
            Add( new ActualStartDateReader()) ;
            Add( new ActualWorkReader()) ;
            // The ACWP, BCWP and BCWS readers follow the actual values.
            Add( new ACWPReader()) ;
            Add( new BCWPReader()) ;
            Add( new BCWSReader()) ;
            // The unnumbered baseline group reads cost, duration, finish date, fixed cost, fixed
            // cost accrual, start date and work. That is two more properties than each numbered
            // group below.
            Add( new BaselineCostReader()) ;
            Add( new BaselineDurationReader()) ;
            Add( new BaselineFinishDateReader()) ;
            Add( new BaselineFixedCostReader()) ;
            Add( new BaselineFixedCostAccrualReader()) ;
            Add( new BaselineStartDateReader()) ;
            Add( new BaselineWorkReader()) ;
            // Baselines 1 to 10 follow with five readers each: cost, duration, finish date, start
            // date and work.
            Add( new Baseline1CostReader()) ;
            Add( new Baseline1DurationReader()) ;
            Add( new Baseline1FinishDateReader()) ;
            Add( new Baseline1StartDateReader()) ;
            Add( new Baseline1WorkReader()) ;
            Add( new Baseline2CostReader()) ;
            Add( new Baseline2DurationReader()) ;
            Add( new Baseline2FinishDateReader()) ;
            Add( new Baseline2StartDateReader()) ;
            Add( new Baseline2WorkReader()) ;
            Add( new Baseline3CostReader()) ;
            Add( new Baseline3DurationReader()) ;
            Add( new Baseline3FinishDateReader()) ;
            Add( new Baseline3StartDateReader()) ;
            Add( new Baseline3WorkReader()) ;
            Add( new Baseline4CostReader()) ;
            Add( new Baseline4DurationReader()) ;
            Add( new Baseline4FinishDateReader()) ;
            Add( new Baseline4StartDateReader()) ;
            Add( new Baseline4WorkReader()) ;
            Add( new Baseline5CostReader()) ;
            Add( new Baseline5DurationReader()) ;
            Add( new Baseline5FinishDateReader()) ;
            Add( new Baseline5StartDateReader()) ;
            Add( new Baseline5WorkReader()) ;
            Add( new Baseline6CostReader()) ;
            Add( new Baseline6DurationReader()) ;
            Add( new Baseline6FinishDateReader()) ;
            Add( new Baseline6StartDateReader()) ;
            Add( new Baseline6WorkReader()) ;
            Add( new Baseline7CostReader()) ;
            Add( new Baseline7DurationReader()) ;
            Add( new Baseline7FinishDateReader()) ;
            Add( new Baseline7StartDateReader()) ;
            Add( new Baseline7WorkReader()) ;
            Add( new Baseline8CostReader()) ;
            Add( new Baseline8DurationReader()) ;
            Add( new Baseline8FinishDateReader()) ;
            Add( new Baseline8StartDateReader()) ;
            Add( new Baseline8WorkReader()) ;
            Add( new Baseline9CostReader()) ;
            Add( new Baseline9DurationReader()) ;
            Add( new Baseline9FinishDateReader()) ;
            Add( new Baseline9StartDateReader()) ;
            Add( new Baseline9WorkReader()) ;
            // Baseline10CostReader treats a zero cost like a missing one and stores null.
            // Baseline10FinishDateReader stores null only when MPXJ has no date.
            Add( new Baseline10CostReader()) ;
            Add( new Baseline10DurationReader()) ;
            Add( new Baseline10FinishDateReader()) ;
            Add( new Baseline10StartDateReader()) ;
            Add( new Baseline10WorkReader()) ;
            // Budget cost and work come next, then the calendar, constraint and contact readers.
            Add( new BudgetCostReader()) ;
            Add( new BudgetWorkReader()) ;
            Add( new CalendarTaskPropertyReader()) ;
            Add( new ConstraintReader()) ;
            Add( new ContactReader()) ;
            Add( new CostReader()) ;
            // Custom cost fields 1 to 10 follow the plain CostReader.
            Add( new Cost1Reader()) ;
            Add( new Cost2Reader()) ;
            Add( new Cost3Reader()) ;
            Add( new Cost4Reader()) ;
            Add( new Cost5Reader()) ;
            Add( new Cost6Reader()) ;
            Add( new Cost7Reader()) ;
            Add( new Cost8Reader()) ;
            Add( new Cost9Reader()) ;
            Add( new Cost10Reader()) ;
            Add( new CostVarianceReader()) ;
            Add( new CreatedDateReader()) ;
            // Custom dates 1 to 10. Date9Reader stores null when MPXJ has no date in slot 9.
            Add( new Date1Reader()) ;
            Add( new Date2Reader()) ;
            Add( new Date3Reader()) ;
            Add( new Date4Reader()) ;
            Add( new Date5Reader()) ;
            Add( new Date6Reader()) ;
            Add( new Date7Reader()) ;
            Add( new Date8Reader()) ;
            Add( new Date9Reader()) ;
            Add( new Date10Reader()) ;
            Add( new DeadlineDateReader()) ;
            Add( new DurationReader()) ;
            Add( new DurationVarianceReader()) ;
            // Custom durations 1 to 10 follow the main duration and its variance.
            Add( new Duration1Reader()) ;
            Add( new Duration2Reader()) ;
            Add( new Duration3Reader()) ;
            Add( new Duration4Reader()) ;
            Add( new Duration5Reader()) ;
            Add( new Duration6Reader()) ;
            Add( new Duration7Reader()) ;
            Add( new Duration8Reader()) ;
            Add( new Duration9Reader()) ;
            Add( new Duration10Reader()) ;
            Add( new EarlyFinishDateReader()) ;
            Add( new EarlyStartDateReader()) ;
            Add( new EarnedValueMethodReader()) ;
            Add( new FinishDateReader()) ;
            Add( new FinishSlackReader()) ;
            Add( new FinishVarianceReader()) ;
            // Custom finish dates 1 to 10 follow the main finish date, finish slack and finish
            // variance.
            Add( new FinishDate1Reader()) ;
            Add( new FinishDate2Reader()) ;
            Add( new FinishDate3Reader()) ;
            Add( new FinishDate4Reader()) ;
            Add( new FinishDate5Reader()) ;
            Add( new FinishDate6Reader()) ;
            Add( new FinishDate7Reader()) ;
            Add( new FinishDate8Reader()) ;
            Add( new FinishDate9Reader()) ;
            Add( new FinishDate10Reader()) ;
            Add( new FixedCostReader()) ;
            // FixedCostAccrualReader differs from the readers beside it: when its factory yields
            // null, it leaves the Task's value untouched instead of writing null.
            Add( new FixedCostAccrualReader()) ;
            // Flags 1 to 20.
            Add( new Flag1Reader()) ;
            Add( new Flag2Reader()) ;
            Add( new Flag3Reader()) ;
            Add( new Flag4Reader()) ;
            Add( new Flag5Reader()) ;
            Add( new Flag6Reader()) ;
            Add( new Flag7Reader()) ;
            Add( new Flag8Reader()) ;
            Add( new Flag9Reader()) ;
            Add( new Flag10Reader()) ;
            Add( new Flag11Reader()) ;
            Add( new Flag12Reader()) ;
            Add( new Flag13Reader()) ;
            Add( new Flag14Reader()) ;
            Add( new Flag15Reader()) ;
            Add( new Flag16Reader()) ;
            Add( new Flag17Reader()) ;
            Add( new Flag18Reader()) ;
            Add( new Flag19Reader()) ;
            Add( new Flag20Reader()) ;
            Add( new FreeSlackReader()) ;
            Add( new GUIDReader()) ;
            Add( new HyperlinkAddressReader()) ;
            Add( new HyperlinkSubaddressReader()) ;
            Add( new IDReader()) ;
            Add( new IgnoreResourceCalendarReader()) ;
            Add( new IsActiveReader()) ;
            // IsCriticalReader stores null for a task that is not critical, so only critical tasks
            // carry IsCritical.
            Add( new IsCriticalReader()) ;
            Add( new IsEffortDrivenReader()) ;
            Add( new IsEstimatedReader()) ;
            Add( new IsExternalReader()) ;
            Add( new IsHideBarReader()) ;
            Add( new IsManualReader()) ;
            Add( new IsMarkedReader()) ;
            Add( new IsMilestoneReader()) ;
            Add( new IsRecurringReader()) ;
            Add( new IsRollupReader()) ;
            Add( new IsSummaryReader()) ;
            Add( new LateFinishDateReader()) ;
            Add( new LateStartDateReader()) ;
            Add( new LevelAssignmentsReader()) ;
            Add( new LevelingCanSplitReader()) ;
            Add( new LevelingDelayReader()) ;
            Add( new NameReader()) ;
            Add( new NotesReader()) ;
            // Numbers 1 to 20.
            Add( new Number1Reader()) ;
            Add( new Number2Reader()) ;
            Add( new Number3Reader()) ;
            Add( new Number4Reader()) ;
            Add( new Number5Reader()) ;
            Add( new Number6Reader()) ;
            Add( new Number7Reader()) ;
            Add( new Number8Reader()) ;
            Add( new Number9Reader()) ;
            Add( new Number10Reader()) ;
            Add( new Number11Reader()) ;
            Add( new Number12Reader()) ;
            Add( new Number13Reader()) ;
            Add( new Number14Reader()) ;
            Add( new Number15Reader()) ;
            Add( new Number16Reader()) ;
            Add( new Number17Reader()) ;
            Add( new Number18Reader()) ;
            Add( new Number19Reader()) ;
            Add( new Number20Reader()) ;
            // Outline codes 1 to 10, followed by outline level and outline number.
            Add( new OutlineCode1Reader()) ;
            Add( new OutlineCode2Reader()) ;
            Add( new OutlineCode3Reader()) ;
            Add( new OutlineCode4Reader()) ;
            Add( new OutlineCode5Reader()) ;
            Add( new OutlineCode6Reader()) ;
            Add( new OutlineCode7Reader()) ;
            Add( new OutlineCode8Reader()) ;
            Add( new OutlineCode9Reader()) ;
            Add( new OutlineCode10Reader()) ;
            Add( new OutlineLevelReader()) ;
            Add( new OutlineNumberReader()) ;
            Add( new OvertimeCostReader()) ;
            Add( new PercentCompleteReader()) ;
            // PercentWorkCompleteReader truncates the MPXJ value to an int and stores null for 0,
            // so a value such as 0.4 is dropped.
            Add( new PercentWorkCompleteReader()) ;
            Add( new PhysicalPercentCompleteReader()) ;
            Add( new PreleveledFinishDateReader()) ;
            // PreleveledStartDateReader writes null when MPXJ has no preleveled start.
            Add( new PreleveledStartDateReader()) ;
            Add( new PriorityReader()) ;
            Add( new RemainingCostReader()) ;
            Add( new RemainingDurationReader()) ;
            Add( new RemainingWorkReader()) ;
            Add( new ResumeDateReader()) ;
            Add( new StartDateReader()) ;
            // Custom start dates 1 to 10 follow the main start date.
            Add( new StartDate1Reader()) ;
            Add( new StartDate2Reader()) ;
            Add( new StartDate3Reader()) ;
            Add( new StartDate4Reader()) ;
            Add( new StartDate5Reader()) ;
            Add( new StartDate6Reader()) ;
            Add( new StartDate7Reader()) ;
            Add( new StartDate8Reader()) ;
            // StartDate9Reader reads MPXJ start slot 9 and stores null when that slot is empty.
            Add( new StartDate9Reader()) ;
            Add( new StartDate10Reader()) ;
            Add( new StartSlackReader()) ;
            Add( new StartVarianceReader()) ;
            Add( new StopDateReader()) ;
            // Text fields 1 to 30. Text8Reader and Text20Reader treat an empty string like a
            // missing one and store null.
            Add( new Text1Reader()) ;
            Add( new Text2Reader()) ;
            Add( new Text3Reader()) ;
            Add( new Text4Reader()) ;
            Add( new Text5Reader()) ;
            Add( new Text6Reader()) ;
            Add( new Text7Reader()) ;
            Add( new Text8Reader()) ;
            Add( new Text9Reader()) ;
            Add( new Text10Reader()) ;
            Add( new Text11Reader()) ;
            Add( new Text12Reader()) ;
            Add( new Text13Reader()) ;
            Add( new Text14Reader()) ;
            Add( new Text15Reader()) ;
            Add( new Text16Reader()) ;
            Add( new Text17Reader()) ;
            Add( new Text18Reader()) ;
            Add( new Text19Reader()) ;
            Add( new Text20Reader()) ;
            Add( new Text21Reader()) ;
            Add( new Text22Reader()) ;
            Add( new Text23Reader()) ;
            Add( new Text24Reader()) ;
            Add( new Text25Reader()) ;
            Add( new Text26Reader()) ;
            Add( new Text27Reader()) ;
            Add( new Text28Reader()) ;
            Add( new Text29Reader()) ;
            Add( new Text30Reader()) ;
            // The tail of the list is not in strict alphabetical order, since TotalSlackReader
            // comes before TaskTypeReader. To check whether a reader is registered, search by
            // name, not by position.
            Add( new TotalSlackReader()) ;
            Add( new TaskTypeReader()) ;
            Add( new UniqueIDReader()) ;
            Add( new WBSCodeReader()) ;
            // WorkReader turns the MPXJ work amount and unit into a time value. It stores null for
            // zero and throws on a unit that TimeValueFactory does not map.
            Add( new WorkReader()) ;
            Add( new WorkVarianceReader()) ;

        }

    }

}
