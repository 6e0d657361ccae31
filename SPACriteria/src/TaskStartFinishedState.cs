/*
 * Flags active tasks that have started, have finished, or start or finish within a set number of
 * days of today, depending on eight positional inputs. The constructor builds the default input
 * list, and SetInputs may replace it. PerformCalculation reads the values by index, converts them,
 * and walks the tasks once, matching a task when any enabled condition holds. Matches, their
 * UniqueIDs and the total sit in instance fields read by the Get methods. PerformCalculation does
 * not call Reset itself, so a caller running it more than once must call Reset in between or the
 * counts add up.
 */
using System;
using System.Collections.Generic;
using SPACommon;

namespace SPACriteria
{
    public class TaskStartFinishedState
    {
        String lastError = "";

        List<string> markedTasks = new List<string>();

        float score;
        int matchCount;
        int totalCount;
        String additionalInformation = "";

        /// <summary>
        /// Read strictly by position: 0 Started, 1 Finished, 2 Starts, 3 and 4 its operator and day
        /// count, 5 Finishes, 6 and 7 its operator and day count. The names Within and Days each
        /// appear twice, so entries cannot be told apart by name.
        /// </summary>
        private List<CriteriaInput> inputs;

        public TaskStartFinishedState()
        {
            inputs = new List<CriteriaInput>();
            inputs.Add(new CriteriaInput("Started", CriteriaInputType.Boolean, false));
            inputs.Add(new CriteriaInput("Finished", CriteriaInputType.Boolean, false));
            // By default only the Starts condition is enabled, with operator GreaterThan and 0
            // days.
            inputs.Add(new CriteriaInput("Starts", CriteriaInputType.Boolean, true));
            inputs.Add(new CriteriaInput("Within", CriteriaInputType.CriteriaOperatorType, CriteriaOperatorType.GreaterThan));
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Integer, 0));

            inputs.Add(new CriteriaInput("Finishes", CriteriaInputType.Boolean, false));
            inputs.Add(new CriteriaInput("Within", CriteriaInputType.CriteriaOperatorType, CriteriaOperatorType.GreaterThan));
            inputs.Add(new CriteriaInput("Days", CriteriaInputType.Integer, 0));
        }

        public string CriteriaName()
        {
            return "Task Start Finished State";
        }

        public string Author()
        {
            return CriteriaGlobals.Author;
        }

        public string Description()
        {
            return "Represents tasks that have started or finished (based on inputs) or are starting or finishing within the number of days specified.";
        }

        public string Version()
        {
            return CriteriaGlobals.CriteriaVersion;
        }

        public string id()
        {
            return "{03A1384F-98B4-4cfc-BC28-839A4C97FC29}";
        }

        public String LastError()
        {
            return this.lastError;
        }

        public bool PerformCalculation(List<IBelrovelTask> tasks)
        {
            // Each value goes through ToString before conversion, so either a bool or its text
            // form such as "True" is accepted. Text that does not parse makes Convert throw a
            // FormatException, and the Days entries are parsed as base-10 integers.
            bool started = System.Convert.ToBoolean(inputs[0].InputValue.ToString());
            bool finished = System.Convert.ToBoolean(inputs[1].InputValue.ToString());
            bool starts = System.Convert.ToBoolean(inputs[2].InputValue.ToString());
            int startWithin = System.Convert.ToInt32(inputs[4].InputValue.ToString(), 10);
            // The operators are cast straight from InputValue, so those entries must hold a
            // CriteriaOperatorType value; text there would make the cast throw.
            CriteriaOperatorType startOperator = (CriteriaOperatorType)inputs[3].InputValue;
            bool finishes = System.Convert.ToBoolean(inputs[5].InputValue.ToString());
            int finishWithin = System.Convert.ToInt32(inputs[7].InputValue.ToString(), 10);
            CriteriaOperatorType finishOperator = (CriteriaOperatorType)inputs[6].InputValue;

            foreach (IBelrovelTask task in tasks)
            {
                bool matched = false;
                if (!task.IsNullOrInactive())
                {
                    // DateTime.MinValue stands for "no actual start". A task matches if any
                    // enabled condition holds, and it is counted only once.
                    if (started && task.ActualStart != DateTime.MinValue)
                    {
                        matched = true;
                    }

                    if (finished && task.ActualFinish != DateTime.MinValue)
                    {
                        matched = true;
                    }

                    // Starts and Finishes compare the days from today to the task's start or
                    // finish with their Within operator and Days.
                    if (starts && CriteriaUtils.Compare((task.Start.Date - DateTime.Today).TotalDays, startOperator, startWithin))
                    {
                        matched = true;
                    }

                    if (finishes && CriteriaUtils.Compare((task.Finish.Date - DateTime.Today).TotalDays, finishOperator, finishWithin))
                    {
                        matched = true;
                    }

                    if (matched)
                    {
                        this.matchCount++;
                        this.markedTasks.Add(task.UniqueID);
                    }

                    // Every active task adds to the total, whether it matched or not.
                    this.totalCount++;
                }
            }

            return true;
        }

        public float GetScore()
        {
            return this.score;
        }

        public int GetMatched()
        {
            return this.matchCount;
        }

        public int GetTotal()
        {
            return this.totalCount;
        }

        public List<string> GetMarkedTasks()
        {
            return markedTasks;
        }

        public void Reset()
        {
            ResetLastError();
            markedTasks.Clear();

            this.score = 0.0f;
            this.matchCount = 0;
            this.totalCount = 0;
        }

        public bool HasInputs()
        {
            return true;
        }

        public List<CriteriaInput> GetInputs()
        {
            return inputs;
        }

        /// <summary>
        /// A null list is ignored and the current inputs are kept. A replacement must have all
        /// eight entries in the same order, or the index reads in PerformCalculation throw or pick
        /// up the wrong setting.
        /// </summary>
        public void SetInputs(List<CriteriaInput> inputs)
        {
            if (inputs != null)
            {
                this.inputs = inputs;
            }
        }

        public ScoringStructure GetDefaultScoring()
        {
            return new ScoringStructure
            {
                GradeType = GradingType.AboveAndBelow
                ,
                Left = 25
                ,
                Middle = 35
                ,
                Right = 0
            };
        }

        public String AdditionalInformation()
        {
            return "";
        }

        public ScoreType CriteriaScoreType()
        {
            return ScoreType.Score;
        }

        void ResetLastError()
        {
            lastError = "";
        }
    }
}
