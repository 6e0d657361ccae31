// Stand-in for MPXJ's Task: the values read from a project file, by MPXJ's getter names; a value the
// file does not hold reads as null (false for flags).
namespace net.sf.mpxj
{
    public sealed class Task : FieldContainer
    {
        private readonly java.util.ArrayList m_childTasks = new java.util.ArrayList();
        private readonly java.util.ArrayList m_predecessors = new java.util.ArrayList();
        private ProjectCalendar m_calendar;
        private SubProject m_subProject;

        public java.util.List getChildTasks() { return m_childTasks; }
        public java.util.List getPredecessors() { return m_predecessors; }
        public ProjectCalendar getCalendar() { return m_calendar; }
        public SubProject getSubProject() { return m_subProject; }

        internal void addChildTask(Task child) { m_childTasks.add(child); }

        internal void addPredecessor(Relation relation) { m_predecessors.add(relation); }
        internal void setCalendar(ProjectCalendar calendar) { m_calendar = calendar; }
        internal void setSubProject(SubProject subProject) { m_subProject = subProject; }

        public java.util.UUID getGUID() { return getCurrentValue("GUID") as java.util.UUID; }
        public Priority getPriority() { return getCurrentValue("Priority") as Priority; }
        public TaskType getType() { return getCurrentValue("Type") as TaskType; }
        public ConstraintType getConstraintType() { return getCurrentValue("ConstraintType") as ConstraintType; }
        public AccrueType getFixedCostAccrual() { return getCurrentValue("FixedCostAccrual") as AccrueType; }
        public EarnedValueMethod getEarnedValueMethod() { return getCurrentValue("EarnedValueMethod") as EarnedValueMethod; }
        public TaskMode getTaskMode() { return getCurrentValue("TaskMode") as TaskMode; }

        public java.lang.Integer getSubprojectTasksUniqueIDOffset() { return integer("SubprojectTasksUniqueIDOffset") ?? new java.lang.Integer(0); }

        public string getText(int index) { return text("Text" + index); }
        public string getOutlineCode(int index) { return text("OutlineCode" + index); }
        public java.lang.Number getNumber(int index) { return number("Number" + index); }
        public java.lang.Number getCost(int index) { return number("Cost" + index); }
        public bool getFlag(int index) { return flag("Flag" + index); }
        public java.util.Date getDate(int index) { return date("Date" + index); }
        public java.util.Date getStart(int index) { return date("Start" + index); }
        public java.util.Date getFinish(int index) { return date("Finish" + index); }
        public Duration getDuration(int index) { return duration("Duration" + index); }
        public java.lang.Number getBaselineCost(int index) { return number("Baseline" + index + "Cost"); }
        public Duration getBaselineDuration(int index) { return duration("Baseline" + index + "Duration"); }
        public java.util.Date getBaselineStart(int index) { return date("Baseline" + index + "Start"); }
        public java.util.Date getBaselineFinish(int index) { return date("Baseline" + index + "Finish"); }
        public Duration getBaselineWork(int index) { return duration("Baseline" + index + "Work"); }

        public java.lang.Number getACWP() { return number("ACWP"); }
        public java.lang.Number getActualCost() { return number("ActualCost"); }
        public java.lang.Number getActualOvertimeCost() { return number("ActualOvertimeCost"); }
        public java.lang.Number getBaselineCost() { return number("BaselineCost"); }
        public java.lang.Number getBCWP() { return number("BCWP"); }
        public java.lang.Number getBCWS() { return number("BCWS"); }
        public java.lang.Number getCost() { return number("Cost"); }
        public java.lang.Number getCostVariance() { return number("CostVariance"); }
        public java.lang.Number getFixedCost() { return number("FixedCost"); }
        public java.lang.Number getOvertimeCost() { return number("OvertimeCost"); }
        public java.lang.Number getPercentageComplete() { return number("PercentageComplete"); }
        public java.lang.Number getPercentageWorkComplete() { return number("PercentageWorkComplete"); }
        public java.lang.Number getRemainingCost() { return number("RemainingCost"); }
        public java.lang.Integer getUniqueID() { return integer("UniqueID"); }
        public java.lang.Integer getID() { return integer("ID"); }
        public java.lang.Integer getOutlineLevel() { return integer("OutlineLevel"); }
        public java.lang.Integer getPhysicalPercentComplete() { return integer("PhysicalPercentComplete"); }
        public java.lang.Integer getSubprojectTaskID() { return integer("SubprojectTaskID"); }
        public Duration getActualDuration() { return duration("ActualDuration"); }
        public Duration getActualOvertimeWork() { return duration("ActualOvertimeWork"); }
        public Duration getActualWork() { return duration("ActualWork"); }
        public Duration getBaselineDuration() { return duration("BaselineDuration"); }
        public Duration getBaselineWork() { return duration("BaselineWork"); }
        public Duration getDuration() { return duration("Duration"); }
        public Duration getDurationVariance() { return duration("DurationVariance"); }
        public Duration getFinishSlack() { return duration("FinishSlack"); }
        public Duration getFinishVariance() { return duration("FinishVariance"); }
        public Duration getFreeSlack() { return duration("FreeSlack"); }
        public Duration getLevelingDelay() { return duration("LevelingDelay"); }
        public Duration getOvertimeWork() { return duration("OvertimeWork"); }
        public Duration getRemainingDuration() { return duration("RemainingDuration"); }
        public Duration getRemainingWork() { return duration("RemainingWork"); }
        public Duration getStartSlack() { return duration("StartSlack"); }
        public Duration getStartVariance() { return duration("StartVariance"); }
        public Duration getTotalSlack() { return duration("TotalSlack"); }
        public Duration getWork() { return duration("Work"); }
        public Duration getWorkVariance() { return duration("WorkVariance"); }
        public java.util.Date getActualFinish() { return date("ActualFinish"); }
        public java.util.Date getActualStart() { return date("ActualStart"); }
        public java.util.Date getBaselineFinish() { return date("BaselineFinish"); }
        public java.util.Date getBaselineStart() { return date("BaselineStart"); }
        public java.util.Date getConstraintDate() { return date("ConstraintDate"); }
        public java.util.Date getCreateDate() { return date("CreateDate"); }
        public java.util.Date getDeadline() { return date("Deadline"); }
        public java.util.Date getEarlyFinish() { return date("EarlyFinish"); }
        public java.util.Date getEarlyStart() { return date("EarlyStart"); }
        public java.util.Date getFinish() { return date("Finish"); }
        public java.util.Date getLateFinish() { return date("LateFinish"); }
        public java.util.Date getLateStart() { return date("LateStart"); }
        public java.util.Date getPreleveledFinish() { return date("PreleveledFinish"); }
        public java.util.Date getPreleveledStart() { return date("PreleveledStart"); }
        public java.util.Date getResume() { return date("Resume"); }
        public java.util.Date getStart() { return date("Start"); }
        public java.util.Date getStop() { return date("Stop"); }
        public bool getActive() { return flag("Active"); }
        public bool getCritical() { return flag("Critical"); }
        public bool getEffortDriven() { return flag("EffortDriven"); }
        public bool getEstimated() { return flag("Estimated"); }
        public bool getExternalTask() { return flag("ExternalTask"); }
        public bool getHideBar() { return flag("HideBar"); }
        public bool getIgnoreResourceCalendar() { return flag("IgnoreResourceCalendar"); }
        public bool getLevelAssignments() { return flag("LevelAssignments"); }
        public bool getLevelingCanSplit() { return flag("LevelingCanSplit"); }
        public bool getMarked() { return flag("Marked"); }
        public bool getMilestone() { return flag("Milestone"); }
        public bool getOverAllocated() { return flag("OverAllocated"); }
        public bool getRecurring() { return flag("Recurring"); }
        public bool getRollup() { return flag("Rollup"); }
        public bool getSubprojectReadOnly() { return flag("SubprojectReadOnly"); }
        public bool getSummary() { return flag("Summary"); }
        public string getContact() { return text("Contact"); }
        public string getExternalTaskProject() { return text("ExternalTaskProject"); }
        public string getHyperlink() { return text("Hyperlink"); }
        public string getHyperlinkSubAddress() { return text("HyperlinkSubAddress"); }
        public string getName() { return text("Name"); }
        public string getNotes() { return text("Notes"); }
        public string getOutlineNumber() { return text("OutlineNumber"); }
        public string getWBS() { return text("WBS"); }
    }
}
