/*
 * Flags finished, non-summary tasks whose EV percent complete is still below 100, leaving out
 * element type "O" and tasks whose MEV value is "na" or "n/a". PerformCalculation first calls
 * Reset and resolves four field definitions from the inputs list by position. It then reads four
 * field values for each active task from the task provider, and the getters report the counts and
 * UniqueIDs from that run.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace MIVEVAN
{

//--------------------------------------
	public class EVPctComplete:ISPACriteria
	{
        /// <summary>
        /// matchCount counts flagged tasks; totalCount counts every task that passed the
        /// null/inactive check, flagged or not, so summary tasks are included in it.
        /// </summary>
        int matchCount = 0, totalCount = 0;
        float score = 0;
        string lastError = "";
        /// <summary>
        /// Holds UniqueIDs of flagged tasks in visit order; GetMarkedTasks hands out this same list
        /// and Reset clears it in place, so a reference kept from an earlier run is emptied by the
        /// next run.
        /// </summary>
        List<string> markedTasks = new List<string>();
        /// <summary>
        /// Order matters: PerformCalculation reads entries 0 to 3 as percent complete, EV method,
        /// element type and MEV, and a replacement list with fewer than four entries makes that
        /// indexing throw.
        /// </summary>
        List<CriteriaInput> inputs = new List<CriteriaInput>();

        public EVPctComplete()
        {	
					//populate the input parameters here, this will ensure that the inputs are populated properly on the first run of the plugin
            inputs.Add(new CriteriaInput("EV Percent Complete Field", CriteriaInputType.userdefined, CriteriaFieldType.percentComplete));
            inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.userdefined, CriteriaFieldType.mevMethod));
            inputs.Add(new CriteriaInput("Element Type Field", CriteriaInputType.userdefined, CriteriaFieldType.elementType));
            inputs.Add(new CriteriaInput("MEV", CriteriaInputType.userdefined, CriteriaFieldType.mevMethod));
	
	
		} //EVPctComplete constructor
//--------------------------------------
        public string CriteriaName() { return "MPM - Completed Tasks but EV Percent Complete < 100"; }
        public string Author() { return Globals.Author; }
        public string Description() { return "These tasks should be reviewed with the CAM to ensure that the EV % Complete value is accurate."; }
        public string Version() { return Globals.Version; }
        public string id() { return "{A154345B-9987-4cf0-A046-C648AD0226BA}"; }
        public string LastError() { return lastError; }
//--------------------------------------
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {  

# region setup any variables needed ======================================		
		bool keepItGoing = true;
		// Clears counts, marked tasks and lastError so a second run does not add to the first
		// run's results.
		Reset();

		CriteriaFieldDefinition pctComplete = CriteriaUtils.GetFieldDefinition(inputs[0]);
        CriteriaFieldDefinition evMethod = CriteriaUtils.GetFieldDefinition(inputs[1]);
        CriteriaFieldDefinition elementType = CriteriaUtils.GetFieldDefinition(inputs[2]);
        CriteriaFieldDefinition evMEV = CriteriaUtils.GetFieldDefinition(inputs[3]);

		CriteriaUtils utils = new CriteriaUtils();

# endregion



# region Create the loop to interate through the tasks and perform the criteria calculation ======================================

        foreach (IBelrovelTask task in tasks)
        {
            if (!task.IsNullOrInactive())
            {
				string evmethod="";
                string elemType="";
                double evpct = 0;

                // Any null field value stops the whole run with false and a lastError naming the
                // task, while counts and marks from earlier tasks stay. All four reads come before
                // the test, so a null in any of them ends the run even for a task the test would
                // have excluded.
                object fieldValue = projectInformation.TaskProvider.GetFieldValue(evMethod, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for EV Method field.  Task name: " + task.Name;
                    return false;
                }
                evmethod = Convert.ToString(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(pctComplete, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for EV Percent Complete field.  Task name: " + task.Name;
                    return false;
                }
                evpct = Convert.ToDouble(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(evMEV, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for MEV field.  Task name: " + task.Name;
                    return false;
                }
                string elementa = Convert.ToString(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(elementType, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for Element Type field.  Task name: " + task.Name;
                    return false;
                }
                elemType = Convert.ToString(fieldValue);

              // =========== The test goes in this part of the code
				if (!task.Summary && evpct < 100 && task.ActualFinish !=DateTime.MinValue && elemType != "O" )
				{
					 // Case-insensitive exclusion of MEV values "na" and "n/a": in the example
					 // above, MEV "Yes" gets the task counted and marked, while "N/A" lowers to
					 // "n/a" and leaves it unmarked but still in totalCount.
					 if (elementa.ToLower() != "na" && elementa.ToLower() != "n/a")
                        {
                            matchCount++;
                            markedTasks.Add(task.UniqueID);
                        }
				}

				totalCount++;
			}
		
	}	//for loop

# endregion
# region CLEAN and return the result ==================

	// Reached only after every task was read without a null field value.
	keepItGoing = true;	//if it all worked out, make the function return true
	
	return keepItGoing;

# endregion
        }//PerformCalculation
//--------------------------------------
        public float GetScore() { return matchCount; }
        public int GetMatched() { return matchCount; }
        public int GetTotal() { return totalCount; }
        public List<string> GetMarkedTasks() { return markedTasks; }
//--------------------------------------
        public void Reset()
        {
            ResetLastError();
            this.markedTasks.Clear();
            score = 0;  //reset all variables
            matchCount = 0;
            totalCount = 0;
        }//Reset
//--------------------------------------
        void ResetLastError() { lastError = ""; }
//--------------------------------------
        //required function: return true if the criteria has special inputs to show the user in the spreadsheet
        public bool HasInputs() { return true; }
        //required function: return the list of inputs to be shown as columns, these columns are default columns
        public List<CriteriaInput> GetInputs() { return inputs; }
        //required function: sets the parameter values that are specified by the user
        public void SetInputs(List<CriteriaInput> inputs)
        {
            // A null argument is ignored and the current inputs stay; a non-null list is stored by
            // reference, so later changes the caller makes to it are seen by the next calculation.
            if (inputs != null)
                this.inputs = inputs;
        }//SetInputs

	
//-------------------------------------- - //required functions: return the scoring settings for this plugin as default    
    public ScoringStructure GetDefaultScoring()
        {
            // A fresh ScoringStructure is built on every call, so a caller may change the returned
            // defaults without affecting later calls.
            ScoringStructure ss = new ScoringStructure();
			
			ss.GradeType = GradingType.grades;
		
			ss.Left = 0;
			ss.Middle = 1;
			ss.Right = 0;
			
			return ss; 
        }//GetDefaultScoring
		
	public string AdditionalInformation() { return ""; }
	public ScoreType CriteriaScoreType() { return ScoreType.fixedValue; }
	public string HelpFile { get { return "MPMImport.html"; } }
	public bool IsGeneric { get { return false; } }
	public bool PublicCriteria { get { return true; } }
	public string AdditionalTableData { get { return ""; } }
   }	//end class definition
}
