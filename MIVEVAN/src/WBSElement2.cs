/*
 * Flags active tasks whose WBS element is "na" or "n/a" (any letter case) but that still have
 * either performance import flag set. PerformCalculation calls Reset and resolves the first four
 * entries of the inputs list by position. Inside a try block it then reads four field values for
 * each task that is neither null nor inactive, and counts and marks the matches. Afterwards the
 * host reads the results through GetMatched, GetTotal, GetScore and GetMarkedTasks, and reads
 * LastError after a false return.
 */
using SPACommon;
using System;
using System.Collections.Generic;

namespace MIVEVAN
{

//--------------------------------------
	public class WBSElement2:ISPACriteria
	{
        /// <summary>
        /// totalCount includes summary tasks, since no summary filter is applied here.
        /// </summary>
        int matchCount = 0, totalCount = 0;
        float score = 0;
        string lastError = "";
        List<string> markedTasks = new List<string>();
        /// <summary>
        /// Five inputs are registered but the calculation resolves only entries 0 to 3 by position;
        /// a replacement list shorter than four throws at that indexing, which happens before the
        /// try block.
        /// </summary>
        List<CriteriaInput> inputs = new List<CriteriaInput>();

        public WBSElement2()
        {	
					//populate the input parameters here, this will ensure that the inputs are populated properly on the first run of the plugin
            inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.userdefined, CriteriaFieldType.mevMethod));
            inputs.Add(new CriteriaInput("WBS Element Field", CriteriaInputType.userdefined, CriteriaFieldType.mpm_WBSElement));
            inputs.Add(new CriteriaInput("Performance Import Flag 1", CriteriaInputType.userdefined, CriteriaFieldType.includeInMPM));
            inputs.Add(new CriteriaInput("Performance Import Flag 2", CriteriaInputType.userdefined, CriteriaFieldType.milestoneFlag));
            inputs.Add(new CriteriaInput("Milestone Weight", CriteriaInputType.userdefined, CriteriaFieldType.milestoneWeight));
	
	
		} //WBSElement2 constructor
//--------------------------------------
        public string CriteriaName() { return "MPM - No MPM WBS Element But Flagged for Import"; }
        public string Author() { return Globals.Author; }
        public string Description() { return "Determine if the WBS Element is incorrect of if the flag(s) should be set to No."; }
        public string Version() { return Globals.Version; }
        public string id() { return "{7242F032-2DDC-442b-9913-293173F677DC}"; }
        public string LastError() { return lastError; }
//--------------------------------------
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {  

# region setup any variables needed ======================================		
		bool keepItGoing = true;
		// Resets counters, marked tasks and lastError so each run starts from zero.
		Reset();

		CriteriaFieldDefinition mevMethod = CriteriaUtils.GetFieldDefinition(inputs[0]);
        CriteriaFieldDefinition mevElement = CriteriaUtils.GetFieldDefinition(inputs[1]);
        CriteriaFieldDefinition include1 = CriteriaUtils.GetFieldDefinition(inputs[2]);
        CriteriaFieldDefinition include2 = CriteriaUtils.GetFieldDefinition(inputs[3]);
		
		CriteriaUtils utils = new CriteriaUtils();

# endregion



# region Create the loop to interate through the tasks and perform the criteria calculation ======================================

	// Exceptions thrown while reading or converting field values are caught below; the early
	// returns for null values leave from inside the try without reaching the catch.
	try
	{
        foreach (IBelrovelTask task in tasks)
        {
            if (!task.IsNullOrInactive())
            {

# region Task Specific logic ==========================================================
				bool matched = false;
                string evmethod = "";
                string WBSElement = "";
                bool flag1 = false;
                bool flag2 = false;


                // A null EV method value ends the run with false even though the match test below
                // uses only the WBS element and the two flags; results from earlier tasks remain.
                object fieldValue = projectInformation.TaskProvider.GetFieldValue(mevMethod, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for EV Method field.  Task name: " + task.Name;
                    return false;
                }
                evmethod = Convert.ToString(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(mevElement, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for WBS Method field.  Task name: " + task.Name;
                    return false;
                }
                WBSElement = Convert.ToString(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(include1, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for Flag 1 field.  Task name: " + task.Name;
                    return false;
                }
                // Convert.ToBoolean accepts true and false in any letter case and treats non-zero
                // numbers as true; another string such as "Yes" throws FormatException, which the
                // catch turns into lastError and a false result.
                flag1 = Convert.ToBoolean(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(include2, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for Flag 2 field.  Task name: " + task.Name;
                    return false;
                }
                flag2 = Convert.ToBoolean(fieldValue);

                // Example: WBS element "N/A" lowers to "n/a", so with flag1 false and flag2 true
                // the task is matched; a value like "1.2.3" is never matched whatever the flags.
                if (WBSElement.ToLower() == "na" || WBSElement.ToLower() == "n/a") {
                    if (flag1 || flag2) {
                        matched = true;
                    }
                }

                if (matched)
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                
#endregion

                // Counted for every active task, matched or not.
                totalCount++;
            }

	    }	//for loop

# endregion
# region CLEAN and return the result ==================

	// Only reached when the loop finishes without a null field or an exception.
	keepItGoing = true;	//if it all worked out, make the function return true

	}catch(Exception e)
	{
		// Counts and marked tasks from tasks processed before the failure are kept, so the return
		// value must be checked before using them.
		keepItGoing = false;
        lastError = e.Message;
	}
	
	
	return keepItGoing;

# endregion
        }//PerformCalculation
//--------------------------------------
        public float GetScore() { return matchCount; }
        public int GetMatched() { return matchCount; }
        public int GetTotal() { return totalCount; }
        /// <summary>
        /// Returns the internal list itself, which the next Reset clears in place.
        /// </summary>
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
            // A null argument leaves the current inputs unchanged.
            if (inputs != null)
                this.inputs = inputs;
        }//SetInputs

	
//-------------------------------------- - //required functions: return the scoring settings for this plugin as default    
    public ScoringStructure GetDefaultScoring()
        {
            // Builds a new ScoringStructure on each call, so callers may change the returned
            // defaults freely.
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
