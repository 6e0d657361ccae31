/*
 * Flags active tasks whose EV Method is "50/50" but whose EV percent complete is not exactly 0, 50
 * or 100. PerformCalculation resets earlier results and resolves three field definitions from the
 * inputs list. For each active task it reads the method, the percent complete and the element
 * type, in that order. Matching tasks add to matchCount and their UniqueIDs are recorded, while
 * every active task adds to totalCount. A null value stops the run with a message naming the field
 * and task, and a conversion or other exception is caught into lastError. The getters report the
 * results afterwards.
 */
using System.Collections.Generic;
using SPACommon;

namespace MIVEVAN
{
	public class EVPctComplete6 : ISPACriteria
	{
		private int matchCount;
		private int totalCount;
		private float score;
		private string lastError = "";
		private List<string> markedTasks = new List<string>();
		/// <summary>
		/// Index 0 is the percent complete field, index 1 the EV Method and index 2 the element
		/// type. These lookups happen outside the try block, so a list from SetInputs with fewer
		/// than three entries throws to the caller.
		/// </summary>
		private List<CriteriaInput> inputs = new List<CriteriaInput>();

		public EVPctComplete6()
		{
			inputs.Add(new CriteriaInput("EV Percent Complete Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.FixedCost));
			inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Outline3));
			inputs.Add(new CriteriaInput("Element Type Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Text3));
		}

		public string CriteriaName()
		{
			return "MPM - EV Method = 50/50, EV Percent Complete Not 0, 50 or 100";
		}

		public string Author()
		{
			return Globals.Author;
		}

		public string Description()
		{
			return "Review the task and correct the EV Pct Complete based on the Actual Start and Actual Finish status for the task.";
		}

		public string Version()
		{
			return Globals.Version;
		}

		public string id()
		{
			return "{8F0D4F66-2FF2-47c8-A5F3-04829FD476EA}";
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
			string EVMValue, EVMethod;
			double pctComplete;

			// Discards counts, marked tasks and lastError from any previous run.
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
						pctComplete = 0.0;

						// The EV Method (index 1) is read before the percent complete (index 0).
						// When both are null for a task, the EV Method error is the one reported.
						object val = projectInformation.TaskProvider.GetFieldValue(def1, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for EV Method field.  Task name: " + task.Name;
							return false;
						}
						EVMethod = System.Convert.ToString(val);

						val = projectInformation.TaskProvider.GetFieldValue(def, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for EV Percent Complete field.  Task name: " + task.Name;
							return false;
						}
						pctComplete = System.Convert.ToDouble(val);

						val = projectInformation.TaskProvider.GetFieldValue(def2, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Element Type field.  Task name: " + task.Name;
							return false;
						}
						// Despite the variable name, this holds the element type text; a null here
						// still ends the run.
						EVMValue = System.Convert.ToString(val);

						// Exact double comparisons are used. For a 50/50 task, 25 matches and 50
						// does not, and 49.9999 would still match because it is not exactly 50.
						// Any other method, such as "0/100" with 25, never matches.
						if (EVMethod == "50/50" && pctComplete != 0.0 && pctComplete != 50.0 && pctComplete != 100.0)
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
				lastError = e.Message;
				success = false;
			}
			return success;
		}

		// Gets the current score based on the current EVM Criteria.
		public float GetScore()
		{
			// Calculate the score as the number of conforming tasks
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
			// Keeps the caller's list by reference; null is ignored.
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
