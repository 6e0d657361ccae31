/*
 * Flags active, non-summary tasks whose element type is "P" and whose EV Method is anything other
 * than NA or N/A. PerformCalculation resets earlier results and resolves four field definitions
 * from the inputs list. For each active task it reads the element type, the EV Method and both
 * performance import flags. It then applies the element-type, method and summary test, records the
 * UniqueIDs of matches and counts every active task in totalCount. A null in any of the four
 * fields stops the run with a message in lastError, and a thrown exception is caught and reported
 * the same way. The getters expose the results afterwards.
 */
using System.Collections.Generic;
using SPACommon;

namespace MIVEVAN
{
	public class ElementType : ISPACriteria
	{
		private int matchCount;
		private int totalCount;
		private float score;
		private string lastError = "";
		/// <summary>
		/// UniqueIDs of matching tasks in visiting order; duplicates in the input list are recorded
		/// twice.
		/// </summary>
		private List<string> markedTasks = new List<string>();
		/// <summary>
		/// Order matters: element type, EV Method, flag 1 and flag 2 at indexes 0 to 3. They are
		/// read outside the try block, so a replacement list with fewer than four entries throws to
		/// the caller.
		/// </summary>
		private List<CriteriaInput> inputs = new List<CriteriaInput>();

		public ElementType()
		{
			inputs.Add(new CriteriaInput("Element Type Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Text3));
			inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.ExtensibleField, CriteriaFieldType.Outline3));
			inputs.Add(new CriteriaInput("Performance Import Flag 1", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag17));
			inputs.Add(new CriteriaInput("Performance Import Flag 2", CriteriaInputType.ExtensibleField, CriteriaFieldType.Flag18));
		}

		public string CriteriaName()
		{
			return "MPM - Planning Package Tasks With EV Method Assigned";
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
			return "{59F9AD11-A299-49ff-B763-FA66EB423B77}";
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
			var def3 = CriteriaUtils.GetFieldDefinition(inputs[3]);
			CriteriaUtils belrovelUtilities = new CriteriaUtils();
			bool success = true;
			string EVMValue, EVMethod;

			// Clears results and lastError from any previous call before counting.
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
							lastError = "Error obtaining value from Project for Element Type field.  Task name: " + task.Name;
							// Stopping here leaves the partial counts from tasks already handled.
							return false;
						}
						EVMValue = System.Convert.ToString(val);

						val = projectInformation.TaskProvider.GetFieldValue(def1, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for EV Method field.  Task name: " + task.Name;
							return false;
						}
						EVMethod = System.Convert.ToString(val);

						// A null in either flag field also ends the run, and an unconvertible flag
						// value throws into the catch below.
						val = projectInformation.TaskProvider.GetFieldValue(def2, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Flag 1 field.  Task name: " + task.Name;
							return false;
						}
						bool flag1 = System.Convert.ToBoolean(val);

						val = projectInformation.TaskProvider.GetFieldValue(def3, task);
						if (val == null)
						{
							lastError = "Error obtaining value from Project for Flag 2 field.  Task name: " + task.Name;
							return false;
						}
						bool flag2 = System.Convert.ToBoolean(val);

						bool b = task.Summary;

						// The element type test is case-sensitive, but the method is upper-cased
						// before comparison. So element "P" with method "na" or "n/a" does not
						// match, while "P" with "50/50", or with an empty method, does match. A
						// lowercase "p" element never matches, and summary tasks are excluded but
						// still counted in totalCount.
						if (EVMValue == "P" && EVMethod.ToUpper() != "NA" && EVMethod.ToUpper() != "N/A" && b == false)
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
			// Keeps the caller's list by reference; a null argument leaves the current inputs.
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
