/*
 * Flags active tasks whose element type is "P" and whose MPM EVM field text is anything other than
 * "0". PerformCalculation resets earlier results and resolves two field definitions from the
 * inputs list. For each active task it reads the MPM EVM value and then the element type. Matches
 * add to matchCount and record the task's UniqueID, and every active task adds to totalCount. A
 * null field value stops the run with a message in lastError, and a thrown exception is caught
 * into lastError. The getters report the accumulated results once the calculation returns.
 */
using System.Collections.Generic;
using SPACommon;

namespace MIVEVAN
{
	public class MPMEVM : ISPACriteria
	{
		private int matchCount;
		private int totalCount;
		private float score;
		private string lastError = "";
		/// <summary>
		/// UniqueIDs of matching tasks in visiting order; a task listed twice is recorded twice.
		/// </summary>
		private List<string> markedTasks = new List<string>();
		/// <summary>
		/// Index 0 is the MPM EVM field and index 1 the element type. They are read outside the try
		/// block, so a replacement list with fewer than two entries throws to the caller.
		/// </summary>
		private List<CriteriaInput> inputs = new List<CriteriaInput>();

		public MPMEVM()
		{
			inputs.Add(new CriteriaInput("MPM EVM Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Outline8));
			inputs.Add(new CriteriaInput("Element Type Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Text3));
		}

		public string CriteriaName()
		{
			return "MPM - Planning Package Tasks With MPM EV Method Assigned";
		}

		public string Author()
		{
			return Globals.Author;
		}

		public string Description()
		{
			return "Resolve the issue by setting both performance import flags to No for all planning package tasks.";
		}

		public string Version()
		{
			return Globals.Version;
		}

		public string id()
		{
			return "{6A739727-5B39-4610-81D3-2A4960FA3770}";
		}

		public string LastError()
		{
			return lastError;
		}

		public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
		{
			var def = CriteriaUtils.GetFieldDefinition(inputs[0]);
			var def1 = CriteriaUtils.GetFieldDefinition(inputs[1]);
			CriteriaUtils belrovelUtilities = new CriteriaUtils();
			bool success = true;
			string EVMValue, EVMethod;

			// Clears prior counts, marked tasks and lastError before the loop.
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
						EVMethod = "";

						object val = projectInformation.TaskProvider.GetFieldValue(def, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for MPM EVM field.  Task name: " + task.Name;
							return false;
						}
						// Despite the variable name, this holds the MPM EVM field text from index
						// 0.
						EVMethod = System.Convert.ToString(val);

						val = projectInformation.TaskProvider.GetFieldValue(def1, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Element field.  Task name: " + task.Name;
							return false;
						}
						// And this holds the element type text from index 1.
						EVMValue = System.Convert.ToString(val);

						// Both tests are exact, case-sensitive string comparisons. Element "P"
						// with MPM EVM "0" does not match, while "P" with "", "00" or "1" does
						// match. Any element other than "P" never matches.
						if (EVMValue == "P" && EVMethod != "0")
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
			// Returns the raw match count: 3 flagged tasks among 50 gives 3.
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
			// Keeps the caller's list by reference; null leaves the current inputs.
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
