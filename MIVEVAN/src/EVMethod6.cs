/*
 * Flags active tasks whose EV Method text is exactly "0/100" and whose duration is more than 5
 * days. PerformCalculation resets earlier results and resolves three field definitions from the
 * inputs list. For each active task it reads the EV Method field and both performance import
 * flags, then tests the method and the duration. Matches raise matchCount and store the task's
 * UniqueID, and every active task raises totalCount. A null in any field stops the run with a
 * message in lastError, and a thrown exception is caught and reported through lastError. The
 * getters then return these results.
 */
using System.Collections.Generic;
using SPACommon;

namespace MIVEVAN
{
	public class EVMethod6 : ISPACriteria
	{
		private int matchCount;
		private int totalCount;
		private float score;
		private string lastError = "";
		/// <summary>
		/// UniqueIDs of matching tasks in visiting order; a task listed twice in the input is
		/// recorded twice.
		/// </summary>
		private List<string> markedTasks = new List<string>();
		/// <summary>
		/// Index 0 must be the EV Method field and indexes 1 and 2 the two flags. They are read
		/// outside the try block, so a replacement list shorter than three entries throws to the
		/// caller.
		/// </summary>
		private List<CriteriaInput> inputs = new List<CriteriaInput>();

		public EVMethod6()
		{
			inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Outline3));
			inputs.Add(new CriteriaInput("Performance Import Flag 1", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag17));
			inputs.Add(new CriteriaInput("Performance Import Flag 2", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag18));
		}

		public string CriteriaName()
		{
			return "MPM - EV Method = 0/100 and Baseline Duration > 5 Days";
		}

		public string Author()
		{
			return Globals.Author;
		}

		public string Description()
		{
			return "Review the task and determine if another approved EV Method would more accurately represent performance.";
		}

		public string Version()
		{
			return Globals.Version;
		}

		public string id()
		{
			return "{6BA36A07-DAEB-4c13-8502-BBB3840C25F3}";
		}

		public string LastError()
		{
			return lastError;
		}

		public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
		{
			var def = CriteriaUtils.GetFieldDefinition(inputs[0]);
			var def1 = CriteriaUtils.GetFieldDefinition(inputs[1]);
			var def2 = CriteriaUtils.GetFieldDefinition(inputs[2]);
			CriteriaUtils belrovelUtilities = new CriteriaUtils();
			bool success = true;
			string EVMValue;

			// Clears results and lastError from any earlier call before counting starts.
			Reset();

			try
			{
				// Iterate through all tasks in the project.
				foreach (IBelrovelTask task in tasks)
				{
					// Make sure the task is active and is not null.
					if (!task.IsNullOrInactive())
					{
						EVMValue = "";

						object val = projectInformation.TaskProvider.GetFieldValue(def, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for EV Method field.  Task name: " + task.Name;
							// Returning here leaves counts covering only the tasks already
							// processed.
							return false;
						}
						EVMValue = System.Convert.ToString(val);

						// A null in either flag field also ends the run, and an unconvertible flag
						// value throws into the catch below.
						val = projectInformation.TaskProvider.GetFieldValue(def1, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Flag 1 field.  Task name: " + task.Name;
							return false;
						}
						bool flag1 = System.Convert.ToBoolean(val);

						val = projectInformation.TaskProvider.GetFieldValue(def2, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Flag 2 field.  Task name: " + task.Name;
							return false;
						}
						bool flag2 = System.Convert.ToBoolean(val);

						// The string match is ordinal and case-sensitive. Because of short-circuit
						// evaluation, the duration is computed only for 0/100 tasks, in days,
						// using projectInformation.DayDuration. For example, a 0/100 task of 6
						// days matches, while one of exactly 5 days, or a 50/50 task of 10 days,
						// does not.
						if (EVMValue == "0/100" && belrovelUtilities.DurationValueIn(DurationUnits.Days, task, projectInformation.DayDuration, true) > 5)
						{
							matchCount++;
							markedTasks.Add(task.UniqueID);
						}

						totalCount++;
					}
				}
			}
			catch (System.Exception e)
			{
				success = false;
				lastError = e.Message;
			}
			return success;
		}

		// Gets the current score based on the current EVM Criteria.
		public float GetScore()
		{
			// Returns the raw match count: 2 flagged tasks among 30 gives 2.
			return matchCount;
		}

		// Gets the number of conforming tasks.
		public int GetMatched()
		{
			return matchCount;
		}

		// Gets the total number of active tasks checked.
		public int GetTotal()
		{
			return totalCount;
		}

		public List<string> GetMarkedTasks()
		{
			// Returns the live list, which the next Reset clears.
			return markedTasks;
		}

		// Resets variables and clears all previously stored data.
		public void Reset()
		{
			ResetLastError();
			markedTasks.Clear();
			score = 0;
			matchCount = 0;
			totalCount = 0;
		}

		private void ResetLastError()
		{
			lastError = "";
		}

		// Specifies if this criteria has inputs.
		public bool HasInputs()
		{
			return true;
		}

		public List<CriteriaInput> GetInputs()
		{
			return inputs;
		}

		public void SetInputs(List<CriteriaInput> inputs)
		{
			if (inputs == null)
			{
				return;
			}
			// Keeps the caller's list by reference; null leaves the current inputs unchanged.
			this.inputs = inputs;
		}

		public ScoringStructure GetDefaultScoring()
		{
			// Linear grading with Middle at 1.0 and both ends at 0.0.
			ScoringStructure scoringStructure = new ScoringStructure();
			scoringStructure.GradeType = GradingType.Linear;
			scoringStructure.Left = 0.0;
			scoringStructure.Middle = 1.0;
			scoringStructure.Right = 0.0;
			return scoringStructure;
		}

		public string AdditionalInformation()
		{
			return "";
		}

		public string HelpFile
		{
			get { return "MPMImport.html"; }
		}

		public bool IsGeneric
		{
			get { return false; }
		}

		public ScoreType CriteriaScoreType()
		{
			return ScoreType.Task;
		}

		public bool PublicCriteria
		{
			get { return true; }
		}

		public string AdditionalTableData
		{
			get { return ""; }
		}
	}
}
