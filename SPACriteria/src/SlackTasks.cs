/*
 * Flags active tasks that are neither summaries nor milestones and whose slack meets a user-set
 * comparison against a number of days, then scores them as a percentage. Three named inputs are
 * seeded in the constructor, can be replaced through SetInputs, and are read by name at the start
 * of each PerformCalculation. The slack test itself is delegated to
 * CriteriaUtils.SlackConditionMet, which also receives the project's day duration. An optional
 * flag restricts both the matches and the base to tasks that have no actual finish.
 */
using System;
using System.Collections.Generic;

using SPACommon;

namespace SPACriteria
{
    // This calculation identifies all tasks with the desired level of slack specified in the forms values
    public class SlackTasks : ISPACriteria
    {
        private string lastError = "";
        private List<string> markedTasks = new List<string>();
        private int matchCount;
        private int totalCount;
        private float score;
        /// <summary>
        /// PerformCalculation reads this list by name. SetInputs swaps in the caller's own list, so
        /// later edits to that list affect the next run.
        /// </summary>
        private List<CriteriaInput> inputs;

        public SlackTasks()
        {
            inputs = new List<CriteriaInput>();

            // Defaults: a greater-or-equal comparison, 20 days, and tasks with an actual finish
            // included.
            inputs.Add(new CriteriaInput("Comparison", CriteriaInputType.Dropdown, CriteriaOperatorType.GreaterOrEqual));
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Integer, 20));
            inputs.Add(new CriteriaInput("Actual Finish = NA", CriteriaInputType.Bool, false));
        }

        public string CriteriaName()
        {
            return "Slack Tasks";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "All schedules should have a reasonably small amount of slack or float. Large positive or negative slack values may indicate a poorly constructed schedule. Large negative slack indicates a logic error or a program that is no longer on track to meet its commitment dates. Large positive slack may indicate poor or missing logic.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{B4D315F2-E6DC-4427-89CA-2CE8AD47C4C2}";
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {
            // Holds boolean of whether this task is a summary
            bool summary;
            // Holds boolean of whether this task is a milestone
            bool milestone;

            // Fallbacks used when an input name is missing from the list: Equal, 0 days, and only
            // tasks without an actual finish. These differ from the constructor defaults.
            int days = 0;

            CriteriaOperatorType comparison = CriteriaOperatorType.Equal;
            bool actualFinishNA = true;

            foreach (CriteriaInput myInput in inputs)
            {
                if (myInput.InputName == "Comparison")
                {
                    // Enum.Parse throws if the stored value is not a CriteriaOperatorType name,
                    // and int.Parse and bool.Parse below throw FormatException on text they cannot
                    // read. All of this runs before Reset, so a failure leaves the previous run's
                    // results in place.
                    comparison = (CriteriaOperatorType)Enum.Parse(typeof(CriteriaOperatorType), myInput.InputValue.ToString());
                }
                if (myInput.InputName == "Days")
                {
                    days = int.Parse(myInput.InputValue.ToString());
                }
                if (myInput.InputName == "Actual Finish = NA")
                {
                    actualFinishNA = bool.Parse(myInput.InputValue.ToString());
                }
            }

            bool disabled = false;

            // Reset critical - particularly markedtasks
            Reset();

            CriteriaUtils helper = new CriteriaUtils();

            // Step through each task in the schedule
            foreach (IBelrovelTask t in tasks)
            {
                if (!t.IsNullOrInactive())
                {
                    // Milestone status comes from CriteriaUtils.IsMilestoneTask and summary status
                    // from the task's own flag. Either one keeps a task out of both the matches
                    // and the total.
                    milestone = helper.IsMilestoneTask(t);
                    summary = t.Summary;

                    // actualFinish	-	Actual Finish date of the task
                    DateTime actualFinish = t.ActualFinish;

                    // Leading how STL did it - this means that tasks with an actual Finish wont' be raised
                    if (actualFinishNA)
                    {
                        // With the flag set, a task that already has an actual finish is never a
                        // match, whatever its slack.
                        if (!summary && !milestone && actualFinish == DateTime.MinValue && CriteriaUtils.SlackConditionMet(t, days, comparison, projectInformation.DayDuration))
                        {
                            matchCount++;
                            markedTasks.Add(t.UniqueID);
                        }
                    }
                    else
                    {
                        // With the flag cleared, completed tasks are tested like any other.
                        if (!summary && !milestone && CriteriaUtils.SlackConditionMet(t, days, comparison, projectInformation.DayDuration))
                        {
                            matchCount++;
                            markedTasks.Add(t.UniqueID);
                        }
                    }

                    // The denominator is the set of active tasks that could match, whatever the
                    // result of the slack test. Summaries and milestones are excluded here too.
                    if (!summary && !milestone && (!actualFinishNA || actualFinish == DateTime.MinValue))
                    {
                        // Example: if 12 tasks pass this filter and 3 of them meet the slack test,
                        // the score is 3 / 12 * 100 = 25.
                        totalCount++;
                    }
                }
            }

            // Calculate score for criterion
            if (totalCount > 0)
                score = ((float)matchCount / totalCount) * 100;

            // disabled is never set, so the run always reports success.
            return !disabled;
        }

        public float GetScore()
        {
            return score;
        }

        public int GetMatched()
        {
            return matchCount;
        }

        public int GetTotal()
        {
            return totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return this.markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();
            score = 0;
            matchCount = 0;
            totalCount = 0;
        }

        public string LastError()
        {
            return this.lastError;
        }

        private void ResetLastError()
        {
            this.lastError = "";
        }

        public Boolean HasInputs()
        {
            return true;
        }

        public List<CriteriaInput> GetInputs()
        {
            return this.inputs;
        }

        public void SetInputs(List<CriteriaInput> inputs)
        {
            // A null list is ignored and the current inputs stay in place.
            if (inputs != null)
            {
                this.inputs = inputs;
            }
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure() { GradeType = GradingType.LowerBetter, Left = 10, Middle = 15, Right = 0 };
        }

        public string AdditionalInformation()
        {
            return "";
        }

        public SPACommon.ScoreType CriteriaScoreType()
        {
            return ScoreType.ProjectPercentage;
        }

        public string HelpFile { get { return "ExcessiveFloatTasks.html"; } }

        /// <summary>
        /// IsGeneric is true here, unlike the other criteria in this group.
        /// </summary>
        public Boolean IsGeneric { get { return true; } }

        public Boolean PublicCriteria { get { return true; } }

        public string AdditionalTableData { get { return ""; } }

    }
}
