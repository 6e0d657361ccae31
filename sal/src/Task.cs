namespace sal
{
    /// <summary>
    /// One task of a schedule. Every field starts out null and is set by the readers; a null field means the file gave no value (or zero, for most numbers).
    /// </summary>
    public class Task
    {
        private TaskACWP _ACWP;
        private TaskActualCost _ActualCost;
        private TaskActualDuration _ActualDuration;
        private TaskActualFinishDate _ActualFinishDate;
        private TaskActualOvertimeCost _ActualOvertimeCost;
        private TaskActualOvertimeWork _ActualOvertimeWork;
        private TaskActualStartDate _ActualStartDate;
        private TaskActualWork _ActualWork;
        private TaskAssignments _Assignments;
        private TaskBaseline10Cost _Baseline10Cost;
        private TaskBaseline10Duration _Baseline10Duration;
        private TaskBaseline10FinishDate _Baseline10FinishDate;
        private TaskBaseline10StartDate _Baseline10StartDate;
        private TaskBaseline10Work _Baseline10Work;
        private TaskBaseline1Cost _Baseline1Cost;
        private TaskBaseline1Duration _Baseline1Duration;
        private TaskBaseline1FinishDate _Baseline1FinishDate;
        private TaskBaseline1StartDate _Baseline1StartDate;
        private TaskBaseline1Work _Baseline1Work;
        private TaskBaseline2Cost _Baseline2Cost;
        private TaskBaseline2Duration _Baseline2Duration;
        private TaskBaseline2FinishDate _Baseline2FinishDate;
        private TaskBaseline2StartDate _Baseline2StartDate;
        private TaskBaseline2Work _Baseline2Work;
        private TaskBaseline3Cost _Baseline3Cost;
        private TaskBaseline3Duration _Baseline3Duration;
        private TaskBaseline3FinishDate _Baseline3FinishDate;
        private TaskBaseline3StartDate _Baseline3StartDate;
        private TaskBaseline3Work _Baseline3Work;
        private TaskBaseline4Cost _Baseline4Cost;
        private TaskBaseline4Duration _Baseline4Duration;
        private TaskBaseline4FinishDate _Baseline4FinishDate;
        private TaskBaseline4StartDate _Baseline4StartDate;
        private TaskBaseline4Work _Baseline4Work;
        private TaskBaseline5Cost _Baseline5Cost;
        private TaskBaseline5Duration _Baseline5Duration;
        private TaskBaseline5FinishDate _Baseline5FinishDate;
        private TaskBaseline5StartDate _Baseline5StartDate;
        private TaskBaseline5Work _Baseline5Work;
        private TaskBaseline6Cost _Baseline6Cost;
        private TaskBaseline6Duration _Baseline6Duration;
        private TaskBaseline6FinishDate _Baseline6FinishDate;
        private TaskBaseline6StartDate _Baseline6StartDate;
        private TaskBaseline6Work _Baseline6Work;
        private TaskBaseline7Cost _Baseline7Cost;
        private TaskBaseline7Duration _Baseline7Duration;
        private TaskBaseline7FinishDate _Baseline7FinishDate;
        private TaskBaseline7StartDate _Baseline7StartDate;
        private TaskBaseline7Work _Baseline7Work;
        private TaskBaseline8Cost _Baseline8Cost;
        private TaskBaseline8Duration _Baseline8Duration;
        private TaskBaseline8FinishDate _Baseline8FinishDate;
        private TaskBaseline8StartDate _Baseline8StartDate;
        private TaskBaseline8Work _Baseline8Work;
        private TaskBaseline9Cost _Baseline9Cost;
        private TaskBaseline9Duration _Baseline9Duration;
        private TaskBaseline9FinishDate _Baseline9FinishDate;
        private TaskBaseline9StartDate _Baseline9StartDate;
        private TaskBaseline9Work _Baseline9Work;
        private TaskBaselineCost _BaselineCost;
        private TaskBaselineDuration _BaselineDuration;
        private TaskBaselineFinishDate _BaselineFinishDate;
        private TaskBaselineFixedCost _BaselineFixedCost;
        private TaskBaselineStartDate _BaselineStartDate;
        private TaskBaselineWork _BaselineWork;
        private TaskBCWP _BCWP;
        private TaskBCWS _BCWS;
        private TaskBudgetCost _BudgetCost;
        private TaskBudgetWork _BudgetWork;
        private TaskCalendar _Calendar;
        private Set<Task> _ChildTasks;
        private TaskConstraint _Constraint;
        private TaskContact _Contact;
        private TaskCost _Cost;
        private TaskCost1 _Cost1;
        private TaskCost10 _Cost10;
        private TaskCost2 _Cost2;
        private TaskCost3 _Cost3;
        private TaskCost4 _Cost4;
        private TaskCost5 _Cost5;
        private TaskCost6 _Cost6;
        private TaskCost7 _Cost7;
        private TaskCost8 _Cost8;
        private TaskCost9 _Cost9;
        private TaskCostVariance _CostVariance;
        private TaskCreatedDate _CreatedDate;
        private TaskDate1 _Date1;
        private TaskDate10 _Date10;
        private TaskDate2 _Date2;
        private TaskDate3 _Date3;
        private TaskDate4 _Date4;
        private TaskDate5 _Date5;
        private TaskDate6 _Date6;
        private TaskDate7 _Date7;
        private TaskDate8 _Date8;
        private TaskDate9 _Date9;
        private TaskDeadlineDate _DeadlineDate;
        private TaskDuration _Duration;
        private TaskDuration1 _Duration1;
        private TaskDuration10 _Duration10;
        private TaskDuration2 _Duration2;
        private TaskDuration3 _Duration3;
        private TaskDuration4 _Duration4;
        private TaskDuration5 _Duration5;
        private TaskDuration6 _Duration6;
        private TaskDuration7 _Duration7;
        private TaskDuration8 _Duration8;
        private TaskDuration9 _Duration9;
        private TaskDurationVariance _DurationVariance;
        private TaskEarlyFinishDate _EarlyFinishDate;
        private TaskEarlyStartDate _EarlyStartDate;
        private TaskEarnedValueMethod _EarnedValueMethod;
        private TaskFinishDate _FinishDate;
        private TaskFinishDate1 _FinishDate1;
        private TaskFinishDate10 _FinishDate10;
        private TaskFinishDate2 _FinishDate2;
        private TaskFinishDate3 _FinishDate3;
        private TaskFinishDate4 _FinishDate4;
        private TaskFinishDate5 _FinishDate5;
        private TaskFinishDate6 _FinishDate6;
        private TaskFinishDate7 _FinishDate7;
        private TaskFinishDate8 _FinishDate8;
        private TaskFinishDate9 _FinishDate9;
        private TaskFinishSlack _FinishSlack;
        private TaskFinishVariance _FinishVariance;
        private TaskFixedCost _FixedCost;
        private TaskFixedCostAccrual _FixedCostAccrual;
        private TaskFlag1 _Flag1;
        private TaskFlag10 _Flag10;
        private TaskFlag11 _Flag11;
        private TaskFlag12 _Flag12;
        private TaskFlag13 _Flag13;
        private TaskFlag14 _Flag14;
        private TaskFlag15 _Flag15;
        private TaskFlag16 _Flag16;
        private TaskFlag17 _Flag17;
        private TaskFlag18 _Flag18;
        private TaskFlag19 _Flag19;
        private TaskFlag2 _Flag2;
        private TaskFlag20 _Flag20;
        private TaskFlag3 _Flag3;
        private TaskFlag4 _Flag4;
        private TaskFlag5 _Flag5;
        private TaskFlag6 _Flag6;
        private TaskFlag7 _Flag7;
        private TaskFlag8 _Flag8;
        private TaskFlag9 _Flag9;
        private TaskFreeSlack _FreeSlack;
        private TaskGUID _GUID;
        private TaskHyperlinkAddress _HyperlinkAddress;
        private TaskHyperlinkSubaddress _HyperlinkSubaddress;
        private TaskID _ID;
        private TaskIgnoreResourceCalendar _IgnoreResourceCalendar;
        private TaskIsActive _IsActive;
        private TaskIsCritical _IsCritical;
        private TaskIsEffortDriven _IsEffortDriven;
        private TaskIsEstimated _IsEstimated;
        private TaskIsExternal _IsExternal;
        private TaskIsHideBar _IsHideBar;
        private TaskIsManual _IsManual;
        private TaskIsMarked _IsMarked;
        private TaskIsMilestone _IsMilestone;
        private TaskIsRecurring _IsRecurring;
        private TaskIsRollup _IsRollup;
        private TaskIsSubProject _IsSubProject;
        private TaskIsSummary _IsSummary;
        private TaskLateFinishDate _LateFinishDate;
        private TaskLateStartDate _LateStartDate;
        private TaskLevelAssignments _LevelAssignments;
        private TaskLevelingCanSplit _LevelingCanSplit;
        private TaskLevelingDelay _LevelingDelay;
        private TaskName _Name;
        private TaskNotes _Notes;
        private TaskNumber1 _Number1;
        private TaskNumber10 _Number10;
        private TaskNumber11 _Number11;
        private TaskNumber12 _Number12;
        private TaskNumber13 _Number13;
        private TaskNumber14 _Number14;
        private TaskNumber15 _Number15;
        private TaskNumber16 _Number16;
        private TaskNumber17 _Number17;
        private TaskNumber18 _Number18;
        private TaskNumber19 _Number19;
        private TaskNumber2 _Number2;
        private TaskNumber20 _Number20;
        private TaskNumber3 _Number3;
        private TaskNumber4 _Number4;
        private TaskNumber5 _Number5;
        private TaskNumber6 _Number6;
        private TaskNumber7 _Number7;
        private TaskNumber8 _Number8;
        private TaskNumber9 _Number9;
        private TaskOutlineCode1 _OutlineCode1;
        private TaskOutlineCode10 _OutlineCode10;
        private TaskOutlineCode2 _OutlineCode2;
        private TaskOutlineCode3 _OutlineCode3;
        private TaskOutlineCode4 _OutlineCode4;
        private TaskOutlineCode5 _OutlineCode5;
        private TaskOutlineCode6 _OutlineCode6;
        private TaskOutlineCode7 _OutlineCode7;
        private TaskOutlineCode8 _OutlineCode8;
        private TaskOutlineCode9 _OutlineCode9;
        private TaskOutlineLevel _OutlineLevel;
        private TaskOutlineNumber _OutlineNumber;
        private TaskOverallocated _Overallocated;
        private TaskOvertimeCost _OvertimeCost;
        private TaskOvertimeWork _OvertimeWork;
        private TaskParent _Parent;
        private TaskPercentComplete _PercentComplete;
        private TaskPercentWorkComplete _PercentWorkComplete;
        private TaskPhysicalPercentComplete _PhysicalPercentComplete;
        private TaskPredecessors _Predecessors;
        private TaskPreleveledFinishDate _PreleveledFinishDate;
        private TaskPreleveledStartDate _PreleveledStartDate;
        private TaskPriority _Priority;
        private TaskProject _Project;
        private TaskRemainingCost _RemainingCost;
        private TaskRemainingDuration _RemainingDuration;
        private TaskRemainingWork _RemainingWork;
        private TaskResumeDate _ResumeDate;
        private TaskStartDate _StartDate;
        private TaskStartDate1 _StartDate1;
        private TaskStartDate10 _StartDate10;
        private TaskStartDate2 _StartDate2;
        private TaskStartDate3 _StartDate3;
        private TaskStartDate4 _StartDate4;
        private TaskStartDate5 _StartDate5;
        private TaskStartDate6 _StartDate6;
        private TaskStartDate7 _StartDate7;
        private TaskStartDate8 _StartDate8;
        private TaskStartDate9 _StartDate9;
        private TaskStartSlack _StartSlack;
        private TaskStartVariance _StartVariance;
        private TaskStopDate _StopDate;
        private TaskSubProject _SubProject;
        private TaskSubProjectPath _SubProjectPath;
        private TaskSubProjectReadError _SubProjectReadError;
        private TaskSubProjectReadOnly _SubProjectReadOnly;
        private TaskSuccessors _Successors;
        private TaskText1 _Text1;
        private TaskText10 _Text10;
        private TaskText11 _Text11;
        private TaskText12 _Text12;
        private TaskText13 _Text13;
        private TaskText14 _Text14;
        private TaskText15 _Text15;
        private TaskText16 _Text16;
        private TaskText17 _Text17;
        private TaskText18 _Text18;
        private TaskText19 _Text19;
        private TaskText2 _Text2;
        private TaskText20 _Text20;
        private TaskText21 _Text21;
        private TaskText22 _Text22;
        private TaskText23 _Text23;
        private TaskText24 _Text24;
        private TaskText25 _Text25;
        private TaskText26 _Text26;
        private TaskText27 _Text27;
        private TaskText28 _Text28;
        private TaskText29 _Text29;
        private TaskText3 _Text3;
        private TaskText30 _Text30;
        private TaskText4 _Text4;
        private TaskText5 _Text5;
        private TaskText6 _Text6;
        private TaskText7 _Text7;
        private TaskText8 _Text8;
        private TaskText9 _Text9;
        private TaskTotalSlack _TotalSlack;
        private TaskType _Type;
        private TaskUniqueID _UniqueID;
        private TaskWBSCode _WBSCode;
        private TaskWork _Work;
        private TaskWorkVariance _WorkVariance;

        public Task()
        {
        }

        public TaskACWP ACWP
        {
            get { return _ACWP; }
            set { _ACWP = value; }
        }

        public TaskActualCost ActualCost
        {
            get { return _ActualCost; }
            set { _ActualCost = value; }
        }

        public TaskActualDuration ActualDuration
        {
            get { return _ActualDuration; }
            set { _ActualDuration = value; }
        }

        public TaskActualFinishDate ActualFinishDate
        {
            get { return _ActualFinishDate; }
            set { _ActualFinishDate = value; }
        }

        public TaskActualOvertimeCost ActualOvertimeCost
        {
            get { return _ActualOvertimeCost; }
            set { _ActualOvertimeCost = value; }
        }

        public TaskActualOvertimeWork ActualOvertimeWork
        {
            get { return _ActualOvertimeWork; }
            set { _ActualOvertimeWork = value; }
        }

        public TaskActualStartDate ActualStartDate
        {
            get { return _ActualStartDate; }
            set { _ActualStartDate = value; }
        }

        public TaskActualWork ActualWork
        {
            get { return _ActualWork; }
            set { _ActualWork = value; }
        }

        public TaskAssignments Assignments
        {
            get { return _Assignments; }
            set { _Assignments = value; }
        }

        public TaskBaseline10Cost Baseline10Cost
        {
            get { return _Baseline10Cost; }
            set { _Baseline10Cost = value; }
        }

        public TaskBaseline10Duration Baseline10Duration
        {
            get { return _Baseline10Duration; }
            set { _Baseline10Duration = value; }
        }

        public TaskBaseline10FinishDate Baseline10FinishDate
        {
            get { return _Baseline10FinishDate; }
            set { _Baseline10FinishDate = value; }
        }

        public TaskBaseline10StartDate Baseline10StartDate
        {
            get { return _Baseline10StartDate; }
            set { _Baseline10StartDate = value; }
        }

        public TaskBaseline10Work Baseline10Work
        {
            get { return _Baseline10Work; }
            set { _Baseline10Work = value; }
        }

        public TaskBaseline1Cost Baseline1Cost
        {
            get { return _Baseline1Cost; }
            set { _Baseline1Cost = value; }
        }

        public TaskBaseline1Duration Baseline1Duration
        {
            get { return _Baseline1Duration; }
            set { _Baseline1Duration = value; }
        }

        public TaskBaseline1FinishDate Baseline1FinishDate
        {
            get { return _Baseline1FinishDate; }
            set { _Baseline1FinishDate = value; }
        }

        public TaskBaseline1StartDate Baseline1StartDate
        {
            get { return _Baseline1StartDate; }
            set { _Baseline1StartDate = value; }
        }

        public TaskBaseline1Work Baseline1Work
        {
            get { return _Baseline1Work; }
            set { _Baseline1Work = value; }
        }

        public TaskBaseline2Cost Baseline2Cost
        {
            get { return _Baseline2Cost; }
            set { _Baseline2Cost = value; }
        }

        public TaskBaseline2Duration Baseline2Duration
        {
            get { return _Baseline2Duration; }
            set { _Baseline2Duration = value; }
        }

        public TaskBaseline2FinishDate Baseline2FinishDate
        {
            get { return _Baseline2FinishDate; }
            set { _Baseline2FinishDate = value; }
        }

        public TaskBaseline2StartDate Baseline2StartDate
        {
            get { return _Baseline2StartDate; }
            set { _Baseline2StartDate = value; }
        }

        public TaskBaseline2Work Baseline2Work
        {
            get { return _Baseline2Work; }
            set { _Baseline2Work = value; }
        }

        public TaskBaseline3Cost Baseline3Cost
        {
            get { return _Baseline3Cost; }
            set { _Baseline3Cost = value; }
        }

        public TaskBaseline3Duration Baseline3Duration
        {
            get { return _Baseline3Duration; }
            set { _Baseline3Duration = value; }
        }

        public TaskBaseline3FinishDate Baseline3FinishDate
        {
            get { return _Baseline3FinishDate; }
            set { _Baseline3FinishDate = value; }
        }

        public TaskBaseline3StartDate Baseline3StartDate
        {
            get { return _Baseline3StartDate; }
            set { _Baseline3StartDate = value; }
        }

        public TaskBaseline3Work Baseline3Work
        {
            get { return _Baseline3Work; }
            set { _Baseline3Work = value; }
        }

        public TaskBaseline4Cost Baseline4Cost
        {
            get { return _Baseline4Cost; }
            set { _Baseline4Cost = value; }
        }

        public TaskBaseline4Duration Baseline4Duration
        {
            get { return _Baseline4Duration; }
            set { _Baseline4Duration = value; }
        }

        public TaskBaseline4FinishDate Baseline4FinishDate
        {
            get { return _Baseline4FinishDate; }
            set { _Baseline4FinishDate = value; }
        }

        public TaskBaseline4StartDate Baseline4StartDate
        {
            get { return _Baseline4StartDate; }
            set { _Baseline4StartDate = value; }
        }

        public TaskBaseline4Work Baseline4Work
        {
            get { return _Baseline4Work; }
            set { _Baseline4Work = value; }
        }

        public TaskBaseline5Cost Baseline5Cost
        {
            get { return _Baseline5Cost; }
            set { _Baseline5Cost = value; }
        }

        public TaskBaseline5Duration Baseline5Duration
        {
            get { return _Baseline5Duration; }
            set { _Baseline5Duration = value; }
        }

        public TaskBaseline5FinishDate Baseline5FinishDate
        {
            get { return _Baseline5FinishDate; }
            set { _Baseline5FinishDate = value; }
        }

        public TaskBaseline5StartDate Baseline5StartDate
        {
            get { return _Baseline5StartDate; }
            set { _Baseline5StartDate = value; }
        }

        public TaskBaseline5Work Baseline5Work
        {
            get { return _Baseline5Work; }
            set { _Baseline5Work = value; }
        }

        public TaskBaseline6Cost Baseline6Cost
        {
            get { return _Baseline6Cost; }
            set { _Baseline6Cost = value; }
        }

        public TaskBaseline6Duration Baseline6Duration
        {
            get { return _Baseline6Duration; }
            set { _Baseline6Duration = value; }
        }

        public TaskBaseline6FinishDate Baseline6FinishDate
        {
            get { return _Baseline6FinishDate; }
            set { _Baseline6FinishDate = value; }
        }

        public TaskBaseline6StartDate Baseline6StartDate
        {
            get { return _Baseline6StartDate; }
            set { _Baseline6StartDate = value; }
        }

        public TaskBaseline6Work Baseline6Work
        {
            get { return _Baseline6Work; }
            set { _Baseline6Work = value; }
        }

        public TaskBaseline7Cost Baseline7Cost
        {
            get { return _Baseline7Cost; }
            set { _Baseline7Cost = value; }
        }

        public TaskBaseline7Duration Baseline7Duration
        {
            get { return _Baseline7Duration; }
            set { _Baseline7Duration = value; }
        }

        public TaskBaseline7FinishDate Baseline7FinishDate
        {
            get { return _Baseline7FinishDate; }
            set { _Baseline7FinishDate = value; }
        }

        public TaskBaseline7StartDate Baseline7StartDate
        {
            get { return _Baseline7StartDate; }
            set { _Baseline7StartDate = value; }
        }

        public TaskBaseline7Work Baseline7Work
        {
            get { return _Baseline7Work; }
            set { _Baseline7Work = value; }
        }

        public TaskBaseline8Cost Baseline8Cost
        {
            get { return _Baseline8Cost; }
            set { _Baseline8Cost = value; }
        }

        public TaskBaseline8Duration Baseline8Duration
        {
            get { return _Baseline8Duration; }
            set { _Baseline8Duration = value; }
        }

        public TaskBaseline8FinishDate Baseline8FinishDate
        {
            get { return _Baseline8FinishDate; }
            set { _Baseline8FinishDate = value; }
        }

        public TaskBaseline8StartDate Baseline8StartDate
        {
            get { return _Baseline8StartDate; }
            set { _Baseline8StartDate = value; }
        }

        public TaskBaseline8Work Baseline8Work
        {
            get { return _Baseline8Work; }
            set { _Baseline8Work = value; }
        }

        public TaskBaseline9Cost Baseline9Cost
        {
            get { return _Baseline9Cost; }
            set { _Baseline9Cost = value; }
        }

        public TaskBaseline9Duration Baseline9Duration
        {
            get { return _Baseline9Duration; }
            set { _Baseline9Duration = value; }
        }

        public TaskBaseline9FinishDate Baseline9FinishDate
        {
            get { return _Baseline9FinishDate; }
            set { _Baseline9FinishDate = value; }
        }

        public TaskBaseline9StartDate Baseline9StartDate
        {
            get { return _Baseline9StartDate; }
            set { _Baseline9StartDate = value; }
        }

        public TaskBaseline9Work Baseline9Work
        {
            get { return _Baseline9Work; }
            set { _Baseline9Work = value; }
        }

        public TaskBaselineCost BaselineCost
        {
            get { return _BaselineCost; }
            set { _BaselineCost = value; }
        }

        public TaskBaselineDuration BaselineDuration
        {
            get { return _BaselineDuration; }
            set { _BaselineDuration = value; }
        }

        public TaskBaselineFinishDate BaselineFinishDate
        {
            get { return _BaselineFinishDate; }
            set { _BaselineFinishDate = value; }
        }

        public TaskBaselineFixedCost BaselineFixedCost
        {
            get { return _BaselineFixedCost; }
            set { _BaselineFixedCost = value; }
        }

        public TaskBaselineStartDate BaselineStartDate
        {
            get { return _BaselineStartDate; }
            set { _BaselineStartDate = value; }
        }

        public TaskBaselineWork BaselineWork
        {
            get { return _BaselineWork; }
            set { _BaselineWork = value; }
        }

        public TaskBCWP BCWP
        {
            get { return _BCWP; }
            set { _BCWP = value; }
        }

        public TaskBCWS BCWS
        {
            get { return _BCWS; }
            set { _BCWS = value; }
        }

        public TaskBudgetCost BudgetCost
        {
            get { return _BudgetCost; }
            set { _BudgetCost = value; }
        }

        public TaskBudgetWork BudgetWork
        {
            get { return _BudgetWork; }
            set { _BudgetWork = value; }
        }

        public TaskCalendar Calendar
        {
            get { return _Calendar; }
            set { _Calendar = value; }
        }

        public Set<Task> ChildTasks
        {
            get { return _ChildTasks; }
            set { _ChildTasks = value; }
        }

        public TaskConstraint Constraint
        {
            get { return _Constraint; }
            set { _Constraint = value; }
        }

        public TaskContact Contact
        {
            get { return _Contact; }
            set { _Contact = value; }
        }

        public TaskCost Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        public TaskCost1 Cost1
        {
            get { return _Cost1; }
            set { _Cost1 = value; }
        }

        public TaskCost10 Cost10
        {
            get { return _Cost10; }
            set { _Cost10 = value; }
        }

        public TaskCost2 Cost2
        {
            get { return _Cost2; }
            set { _Cost2 = value; }
        }

        public TaskCost3 Cost3
        {
            get { return _Cost3; }
            set { _Cost3 = value; }
        }

        public TaskCost4 Cost4
        {
            get { return _Cost4; }
            set { _Cost4 = value; }
        }

        public TaskCost5 Cost5
        {
            get { return _Cost5; }
            set { _Cost5 = value; }
        }

        public TaskCost6 Cost6
        {
            get { return _Cost6; }
            set { _Cost6 = value; }
        }

        public TaskCost7 Cost7
        {
            get { return _Cost7; }
            set { _Cost7 = value; }
        }

        public TaskCost8 Cost8
        {
            get { return _Cost8; }
            set { _Cost8 = value; }
        }

        public TaskCost9 Cost9
        {
            get { return _Cost9; }
            set { _Cost9 = value; }
        }

        public TaskCostVariance CostVariance
        {
            get { return _CostVariance; }
            set { _CostVariance = value; }
        }

        public TaskCreatedDate CreatedDate
        {
            get { return _CreatedDate; }
            set { _CreatedDate = value; }
        }

        public TaskDate1 Date1
        {
            get { return _Date1; }
            set { _Date1 = value; }
        }

        public TaskDate10 Date10
        {
            get { return _Date10; }
            set { _Date10 = value; }
        }

        public TaskDate2 Date2
        {
            get { return _Date2; }
            set { _Date2 = value; }
        }

        public TaskDate3 Date3
        {
            get { return _Date3; }
            set { _Date3 = value; }
        }

        public TaskDate4 Date4
        {
            get { return _Date4; }
            set { _Date4 = value; }
        }

        public TaskDate5 Date5
        {
            get { return _Date5; }
            set { _Date5 = value; }
        }

        public TaskDate6 Date6
        {
            get { return _Date6; }
            set { _Date6 = value; }
        }

        public TaskDate7 Date7
        {
            get { return _Date7; }
            set { _Date7 = value; }
        }

        public TaskDate8 Date8
        {
            get { return _Date8; }
            set { _Date8 = value; }
        }

        public TaskDate9 Date9
        {
            get { return _Date9; }
            set { _Date9 = value; }
        }

        public TaskDeadlineDate DeadlineDate
        {
            get { return _DeadlineDate; }
            set { _DeadlineDate = value; }
        }

        public TaskDuration Duration
        {
            get { return _Duration; }
            set { _Duration = value; }
        }

        public TaskDuration1 Duration1
        {
            get { return _Duration1; }
            set { _Duration1 = value; }
        }

        public TaskDuration10 Duration10
        {
            get { return _Duration10; }
            set { _Duration10 = value; }
        }

        public TaskDuration2 Duration2
        {
            get { return _Duration2; }
            set { _Duration2 = value; }
        }

        public TaskDuration3 Duration3
        {
            get { return _Duration3; }
            set { _Duration3 = value; }
        }

        public TaskDuration4 Duration4
        {
            get { return _Duration4; }
            set { _Duration4 = value; }
        }

        public TaskDuration5 Duration5
        {
            get { return _Duration5; }
            set { _Duration5 = value; }
        }

        public TaskDuration6 Duration6
        {
            get { return _Duration6; }
            set { _Duration6 = value; }
        }

        public TaskDuration7 Duration7
        {
            get { return _Duration7; }
            set { _Duration7 = value; }
        }

        public TaskDuration8 Duration8
        {
            get { return _Duration8; }
            set { _Duration8 = value; }
        }

        public TaskDuration9 Duration9
        {
            get { return _Duration9; }
            set { _Duration9 = value; }
        }

        public TaskDurationVariance DurationVariance
        {
            get { return _DurationVariance; }
            set { _DurationVariance = value; }
        }

        public TaskEarlyFinishDate EarlyFinishDate
        {
            get { return _EarlyFinishDate; }
            set { _EarlyFinishDate = value; }
        }

        public TaskEarlyStartDate EarlyStartDate
        {
            get { return _EarlyStartDate; }
            set { _EarlyStartDate = value; }
        }

        public TaskEarnedValueMethod EarnedValueMethod
        {
            get { return _EarnedValueMethod; }
            set { _EarnedValueMethod = value; }
        }

        public TaskFinishDate FinishDate
        {
            get { return _FinishDate; }
            set { _FinishDate = value; }
        }

        public TaskFinishDate1 FinishDate1
        {
            get { return _FinishDate1; }
            set { _FinishDate1 = value; }
        }

        public TaskFinishDate10 FinishDate10
        {
            get { return _FinishDate10; }
            set { _FinishDate10 = value; }
        }

        public TaskFinishDate2 FinishDate2
        {
            get { return _FinishDate2; }
            set { _FinishDate2 = value; }
        }

        public TaskFinishDate3 FinishDate3
        {
            get { return _FinishDate3; }
            set { _FinishDate3 = value; }
        }

        public TaskFinishDate4 FinishDate4
        {
            get { return _FinishDate4; }
            set { _FinishDate4 = value; }
        }

        public TaskFinishDate5 FinishDate5
        {
            get { return _FinishDate5; }
            set { _FinishDate5 = value; }
        }

        public TaskFinishDate6 FinishDate6
        {
            get { return _FinishDate6; }
            set { _FinishDate6 = value; }
        }

        public TaskFinishDate7 FinishDate7
        {
            get { return _FinishDate7; }
            set { _FinishDate7 = value; }
        }

        public TaskFinishDate8 FinishDate8
        {
            get { return _FinishDate8; }
            set { _FinishDate8 = value; }
        }

        public TaskFinishDate9 FinishDate9
        {
            get { return _FinishDate9; }
            set { _FinishDate9 = value; }
        }

        public TaskFinishSlack FinishSlack
        {
            get { return _FinishSlack; }
            set { _FinishSlack = value; }
        }

        public TaskFinishVariance FinishVariance
        {
            get { return _FinishVariance; }
            set { _FinishVariance = value; }
        }

        public TaskFixedCost FixedCost
        {
            get { return _FixedCost; }
            set { _FixedCost = value; }
        }

        public TaskFixedCostAccrual FixedCostAccrual
        {
            get { return _FixedCostAccrual; }
            set { _FixedCostAccrual = value; }
        }

        public TaskFlag1 Flag1
        {
            get { return _Flag1; }
            set { _Flag1 = value; }
        }

        public TaskFlag10 Flag10
        {
            get { return _Flag10; }
            set { _Flag10 = value; }
        }

        public TaskFlag11 Flag11
        {
            get { return _Flag11; }
            set { _Flag11 = value; }
        }

        public TaskFlag12 Flag12
        {
            get { return _Flag12; }
            set { _Flag12 = value; }
        }

        public TaskFlag13 Flag13
        {
            get { return _Flag13; }
            set { _Flag13 = value; }
        }

        public TaskFlag14 Flag14
        {
            get { return _Flag14; }
            set { _Flag14 = value; }
        }

        public TaskFlag15 Flag15
        {
            get { return _Flag15; }
            set { _Flag15 = value; }
        }

        public TaskFlag16 Flag16
        {
            get { return _Flag16; }
            set { _Flag16 = value; }
        }

        public TaskFlag17 Flag17
        {
            get { return _Flag17; }
            set { _Flag17 = value; }
        }

        public TaskFlag18 Flag18
        {
            get { return _Flag18; }
            set { _Flag18 = value; }
        }

        public TaskFlag19 Flag19
        {
            get { return _Flag19; }
            set { _Flag19 = value; }
        }

        public TaskFlag2 Flag2
        {
            get { return _Flag2; }
            set { _Flag2 = value; }
        }

        public TaskFlag20 Flag20
        {
            get { return _Flag20; }
            set { _Flag20 = value; }
        }

        public TaskFlag3 Flag3
        {
            get { return _Flag3; }
            set { _Flag3 = value; }
        }

        public TaskFlag4 Flag4
        {
            get { return _Flag4; }
            set { _Flag4 = value; }
        }

        public TaskFlag5 Flag5
        {
            get { return _Flag5; }
            set { _Flag5 = value; }
        }

        public TaskFlag6 Flag6
        {
            get { return _Flag6; }
            set { _Flag6 = value; }
        }

        public TaskFlag7 Flag7
        {
            get { return _Flag7; }
            set { _Flag7 = value; }
        }

        public TaskFlag8 Flag8
        {
            get { return _Flag8; }
            set { _Flag8 = value; }
        }

        public TaskFlag9 Flag9
        {
            get { return _Flag9; }
            set { _Flag9 = value; }
        }

        public TaskFreeSlack FreeSlack
        {
            get { return _FreeSlack; }
            set { _FreeSlack = value; }
        }

        public TaskGUID GUID
        {
            get { return _GUID; }
            set { _GUID = value; }
        }

        public TaskHyperlinkAddress HyperlinkAddress
        {
            get { return _HyperlinkAddress; }
            set { _HyperlinkAddress = value; }
        }

        public TaskHyperlinkSubaddress HyperlinkSubaddress
        {
            get { return _HyperlinkSubaddress; }
            set { _HyperlinkSubaddress = value; }
        }

        public TaskID ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        public TaskIgnoreResourceCalendar IgnoreResourceCalendar
        {
            get { return _IgnoreResourceCalendar; }
            set { _IgnoreResourceCalendar = value; }
        }

        public TaskIsActive IsActive
        {
            get { return _IsActive; }
            set { _IsActive = value; }
        }

        public TaskIsCritical IsCritical
        {
            get { return _IsCritical; }
            set { _IsCritical = value; }
        }

        public TaskIsEffortDriven IsEffortDriven
        {
            get { return _IsEffortDriven; }
            set { _IsEffortDriven = value; }
        }

        public TaskIsEstimated IsEstimated
        {
            get { return _IsEstimated; }
            set { _IsEstimated = value; }
        }

        public TaskIsExternal IsExternal
        {
            get { return _IsExternal; }
            set { _IsExternal = value; }
        }

        public TaskIsHideBar IsHideBar
        {
            get { return _IsHideBar; }
            set { _IsHideBar = value; }
        }

        public TaskIsManual IsManual
        {
            get { return _IsManual; }
            set { _IsManual = value; }
        }

        public TaskIsMarked IsMarked
        {
            get { return _IsMarked; }
            set { _IsMarked = value; }
        }

        public TaskIsMilestone IsMilestone
        {
            get { return _IsMilestone; }
            set { _IsMilestone = value; }
        }

        public TaskIsRecurring IsRecurring
        {
            get { return _IsRecurring; }
            set { _IsRecurring = value; }
        }

        public TaskIsRollup IsRollup
        {
            get { return _IsRollup; }
            set { _IsRollup = value; }
        }

        public TaskIsSubProject IsSubProject
        {
            get { return _IsSubProject; }
            set { _IsSubProject = value; }
        }

        public TaskIsSummary IsSummary
        {
            get { return _IsSummary; }
            set { _IsSummary = value; }
        }

        public TaskLateFinishDate LateFinishDate
        {
            get { return _LateFinishDate; }
            set { _LateFinishDate = value; }
        }

        public TaskLateStartDate LateStartDate
        {
            get { return _LateStartDate; }
            set { _LateStartDate = value; }
        }

        public TaskLevelAssignments LevelAssignments
        {
            get { return _LevelAssignments; }
            set { _LevelAssignments = value; }
        }

        public TaskLevelingCanSplit LevelingCanSplit
        {
            get { return _LevelingCanSplit; }
            set { _LevelingCanSplit = value; }
        }

        public TaskLevelingDelay LevelingDelay
        {
            get { return _LevelingDelay; }
            set { _LevelingDelay = value; }
        }

        public TaskName Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        public TaskNotes Notes
        {
            get { return _Notes; }
            set { _Notes = value; }
        }

        public TaskNumber1 Number1
        {
            get { return _Number1; }
            set { _Number1 = value; }
        }

        public TaskNumber10 Number10
        {
            get { return _Number10; }
            set { _Number10 = value; }
        }

        public TaskNumber11 Number11
        {
            get { return _Number11; }
            set { _Number11 = value; }
        }

        public TaskNumber12 Number12
        {
            get { return _Number12; }
            set { _Number12 = value; }
        }

        public TaskNumber13 Number13
        {
            get { return _Number13; }
            set { _Number13 = value; }
        }

        public TaskNumber14 Number14
        {
            get { return _Number14; }
            set { _Number14 = value; }
        }

        public TaskNumber15 Number15
        {
            get { return _Number15; }
            set { _Number15 = value; }
        }

        public TaskNumber16 Number16
        {
            get { return _Number16; }
            set { _Number16 = value; }
        }

        public TaskNumber17 Number17
        {
            get { return _Number17; }
            set { _Number17 = value; }
        }

        public TaskNumber18 Number18
        {
            get { return _Number18; }
            set { _Number18 = value; }
        }

        public TaskNumber19 Number19
        {
            get { return _Number19; }
            set { _Number19 = value; }
        }

        public TaskNumber2 Number2
        {
            get { return _Number2; }
            set { _Number2 = value; }
        }

        public TaskNumber20 Number20
        {
            get { return _Number20; }
            set { _Number20 = value; }
        }

        public TaskNumber3 Number3
        {
            get { return _Number3; }
            set { _Number3 = value; }
        }

        public TaskNumber4 Number4
        {
            get { return _Number4; }
            set { _Number4 = value; }
        }

        public TaskNumber5 Number5
        {
            get { return _Number5; }
            set { _Number5 = value; }
        }

        public TaskNumber6 Number6
        {
            get { return _Number6; }
            set { _Number6 = value; }
        }

        public TaskNumber7 Number7
        {
            get { return _Number7; }
            set { _Number7 = value; }
        }

        public TaskNumber8 Number8
        {
            get { return _Number8; }
            set { _Number8 = value; }
        }

        public TaskNumber9 Number9
        {
            get { return _Number9; }
            set { _Number9 = value; }
        }

        public TaskOutlineCode1 OutlineCode1
        {
            get { return _OutlineCode1; }
            set { _OutlineCode1 = value; }
        }

        public TaskOutlineCode10 OutlineCode10
        {
            get { return _OutlineCode10; }
            set { _OutlineCode10 = value; }
        }

        public TaskOutlineCode2 OutlineCode2
        {
            get { return _OutlineCode2; }
            set { _OutlineCode2 = value; }
        }

        public TaskOutlineCode3 OutlineCode3
        {
            get { return _OutlineCode3; }
            set { _OutlineCode3 = value; }
        }

        public TaskOutlineCode4 OutlineCode4
        {
            get { return _OutlineCode4; }
            set { _OutlineCode4 = value; }
        }

        public TaskOutlineCode5 OutlineCode5
        {
            get { return _OutlineCode5; }
            set { _OutlineCode5 = value; }
        }

        public TaskOutlineCode6 OutlineCode6
        {
            get { return _OutlineCode6; }
            set { _OutlineCode6 = value; }
        }

        public TaskOutlineCode7 OutlineCode7
        {
            get { return _OutlineCode7; }
            set { _OutlineCode7 = value; }
        }

        public TaskOutlineCode8 OutlineCode8
        {
            get { return _OutlineCode8; }
            set { _OutlineCode8 = value; }
        }

        public TaskOutlineCode9 OutlineCode9
        {
            get { return _OutlineCode9; }
            set { _OutlineCode9 = value; }
        }

        public TaskOutlineLevel OutlineLevel
        {
            get { return _OutlineLevel; }
            set { _OutlineLevel = value; }
        }

        public TaskOutlineNumber OutlineNumber
        {
            get { return _OutlineNumber; }
            set { _OutlineNumber = value; }
        }

        public TaskOverallocated Overallocated
        {
            get { return _Overallocated; }
            set { _Overallocated = value; }
        }

        public TaskOvertimeCost OvertimeCost
        {
            get { return _OvertimeCost; }
            set { _OvertimeCost = value; }
        }

        public TaskOvertimeWork OvertimeWork
        {
            get { return _OvertimeWork; }
            set { _OvertimeWork = value; }
        }

        public TaskParent Parent
        {
            get { return _Parent; }
            set { _Parent = value; }
        }

        public TaskPercentComplete PercentComplete
        {
            get { return _PercentComplete; }
            set { _PercentComplete = value; }
        }

        public TaskPercentWorkComplete PercentWorkComplete
        {
            get { return _PercentWorkComplete; }
            set { _PercentWorkComplete = value; }
        }

        public TaskPhysicalPercentComplete PhysicalPercentComplete
        {
            get { return _PhysicalPercentComplete; }
            set { _PhysicalPercentComplete = value; }
        }

        public TaskPredecessors Predecessors
        {
            get { return _Predecessors; }
            set { _Predecessors = value; }
        }

        public TaskPreleveledFinishDate PreleveledFinishDate
        {
            get { return _PreleveledFinishDate; }
            set { _PreleveledFinishDate = value; }
        }

        public TaskPreleveledStartDate PreleveledStartDate
        {
            get { return _PreleveledStartDate; }
            set { _PreleveledStartDate = value; }
        }

        public TaskPriority Priority
        {
            get { return _Priority; }
            set { _Priority = value; }
        }

        public TaskProject Project
        {
            get { return _Project; }
            set { _Project = value; }
        }

        public TaskRemainingCost RemainingCost
        {
            get { return _RemainingCost; }
            set { _RemainingCost = value; }
        }

        public TaskRemainingDuration RemainingDuration
        {
            get { return _RemainingDuration; }
            set { _RemainingDuration = value; }
        }

        public TaskRemainingWork RemainingWork
        {
            get { return _RemainingWork; }
            set { _RemainingWork = value; }
        }

        public TaskResumeDate ResumeDate
        {
            get { return _ResumeDate; }
            set { _ResumeDate = value; }
        }

        public TaskStartDate StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        public TaskStartDate1 StartDate1
        {
            get { return _StartDate1; }
            set { _StartDate1 = value; }
        }

        public TaskStartDate10 StartDate10
        {
            get { return _StartDate10; }
            set { _StartDate10 = value; }
        }

        public TaskStartDate2 StartDate2
        {
            get { return _StartDate2; }
            set { _StartDate2 = value; }
        }

        public TaskStartDate3 StartDate3
        {
            get { return _StartDate3; }
            set { _StartDate3 = value; }
        }

        public TaskStartDate4 StartDate4
        {
            get { return _StartDate4; }
            set { _StartDate4 = value; }
        }

        public TaskStartDate5 StartDate5
        {
            get { return _StartDate5; }
            set { _StartDate5 = value; }
        }

        public TaskStartDate6 StartDate6
        {
            get { return _StartDate6; }
            set { _StartDate6 = value; }
        }

        public TaskStartDate7 StartDate7
        {
            get { return _StartDate7; }
            set { _StartDate7 = value; }
        }

        public TaskStartDate8 StartDate8
        {
            get { return _StartDate8; }
            set { _StartDate8 = value; }
        }

        public TaskStartDate9 StartDate9
        {
            get { return _StartDate9; }
            set { _StartDate9 = value; }
        }

        public TaskStartSlack StartSlack
        {
            get { return _StartSlack; }
            set { _StartSlack = value; }
        }

        public TaskStartVariance StartVariance
        {
            get { return _StartVariance; }
            set { _StartVariance = value; }
        }

        public TaskStopDate StopDate
        {
            get { return _StopDate; }
            set { _StopDate = value; }
        }

        public TaskSubProject SubProject
        {
            get { return _SubProject; }
            set { _SubProject = value; }
        }

        public TaskSubProjectPath SubProjectPath
        {
            get { return _SubProjectPath; }
            set { _SubProjectPath = value; }
        }

        public TaskSubProjectReadError SubProjectReadError
        {
            get { return _SubProjectReadError; }
            set { _SubProjectReadError = value; }
        }

        public TaskSubProjectReadOnly SubProjectReadOnly
        {
            get { return _SubProjectReadOnly; }
            set { _SubProjectReadOnly = value; }
        }

        public TaskSuccessors Successors
        {
            get { return _Successors; }
            set { _Successors = value; }
        }

        public TaskText1 Text1
        {
            get { return _Text1; }
            set { _Text1 = value; }
        }

        public TaskText10 Text10
        {
            get { return _Text10; }
            set { _Text10 = value; }
        }

        public TaskText11 Text11
        {
            get { return _Text11; }
            set { _Text11 = value; }
        }

        public TaskText12 Text12
        {
            get { return _Text12; }
            set { _Text12 = value; }
        }

        public TaskText13 Text13
        {
            get { return _Text13; }
            set { _Text13 = value; }
        }

        public TaskText14 Text14
        {
            get { return _Text14; }
            set { _Text14 = value; }
        }

        public TaskText15 Text15
        {
            get { return _Text15; }
            set { _Text15 = value; }
        }

        public TaskText16 Text16
        {
            get { return _Text16; }
            set { _Text16 = value; }
        }

        public TaskText17 Text17
        {
            get { return _Text17; }
            set { _Text17 = value; }
        }

        public TaskText18 Text18
        {
            get { return _Text18; }
            set { _Text18 = value; }
        }

        public TaskText19 Text19
        {
            get { return _Text19; }
            set { _Text19 = value; }
        }

        public TaskText2 Text2
        {
            get { return _Text2; }
            set { _Text2 = value; }
        }

        public TaskText20 Text20
        {
            get { return _Text20; }
            set { _Text20 = value; }
        }

        public TaskText21 Text21
        {
            get { return _Text21; }
            set { _Text21 = value; }
        }

        public TaskText22 Text22
        {
            get { return _Text22; }
            set { _Text22 = value; }
        }

        public TaskText23 Text23
        {
            get { return _Text23; }
            set { _Text23 = value; }
        }

        public TaskText24 Text24
        {
            get { return _Text24; }
            set { _Text24 = value; }
        }

        public TaskText25 Text25
        {
            get { return _Text25; }
            set { _Text25 = value; }
        }

        public TaskText26 Text26
        {
            get { return _Text26; }
            set { _Text26 = value; }
        }

        public TaskText27 Text27
        {
            get { return _Text27; }
            set { _Text27 = value; }
        }

        public TaskText28 Text28
        {
            get { return _Text28; }
            set { _Text28 = value; }
        }

        public TaskText29 Text29
        {
            get { return _Text29; }
            set { _Text29 = value; }
        }

        public TaskText3 Text3
        {
            get { return _Text3; }
            set { _Text3 = value; }
        }

        public TaskText30 Text30
        {
            get { return _Text30; }
            set { _Text30 = value; }
        }

        public TaskText4 Text4
        {
            get { return _Text4; }
            set { _Text4 = value; }
        }

        public TaskText5 Text5
        {
            get { return _Text5; }
            set { _Text5 = value; }
        }

        public TaskText6 Text6
        {
            get { return _Text6; }
            set { _Text6 = value; }
        }

        public TaskText7 Text7
        {
            get { return _Text7; }
            set { _Text7 = value; }
        }

        public TaskText8 Text8
        {
            get { return _Text8; }
            set { _Text8 = value; }
        }

        public TaskText9 Text9
        {
            get { return _Text9; }
            set { _Text9 = value; }
        }

        public TaskTotalSlack TotalSlack
        {
            get { return _TotalSlack; }
            set { _TotalSlack = value; }
        }

        public TaskType Type
        {
            get { return _Type; }
            set { _Type = value; }
        }

        public TaskUniqueID UniqueID
        {
            get { return _UniqueID; }
            set { _UniqueID = value; }
        }

        public TaskWBSCode WBSCode
        {
            get { return _WBSCode; }
            set { _WBSCode = value; }
        }

        public TaskWork Work
        {
            get { return _Work; }
            set { _Work = value; }
        }

        public TaskWorkVariance WorkVariance
        {
            get { return _WorkVariance; }
            set { _WorkVariance = value; }
        }
    }
}
