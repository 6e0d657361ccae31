using SPACommon;
using System;
using System.Collections.Generic;

namespace MIVEVAN
{

//--------------------------------------
	public class WBSElement:ISPACriteria
	{
        /// <summary>
        /// Running tallies for one PerformCalculation call; Reset clears them at the start of each
        /// run.
        /// </summary>
        int matchCount = 0, totalCount = 0;
        float score = 0;
        string lastError = "";
        List<string> markedTasks = new List<string>();
        /// <summary>
        /// The single input is read as inputs[0], the WBS element field; a list from SetInputs must
        /// have it first.
        /// </summary>
        List<CriteriaInput> inputs = new List<CriteriaInput>();

        public WBSElement()
        {	
					//populate the input parameters here, this will ensure that the inputs are populated properly on the first run of the plugin
            inputs.Add(new CriteriaInput("WBS Element Field", CriteriaInputType.userdefined, CriteriaFieldType.mpm_WBSElement));
	
	
		} //WBSElement constructor
//--------------------------------------
        public string CriteriaName() { return "MPM - Resource Assigned to Task With No MPM WBS Element"; }
        public string Author() { return Globals.Author; }
        public string Description() { return "Resolve the issue by removing the resources or changing the WBS Element type."; }
        public string Version() { return Globals.Version; }
        public string id() { return "{33DB34A0-B7D8-4125-866B-946F5EE44F76}"; }
        public string LastError() { return lastError; }
//--------------------------------------
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {  

# region setup any variables needed ======================================		
		bool keepItGoing = true;
		// Clear counts, marked tasks and the last error before scanning so a rerun starts from
		// zero.
		Reset();

		// An empty list from SetInputs makes this read throw before the try block, so the
		// exception is not caught here.
		CriteriaFieldDefinition mevElement = CriteriaUtils.GetFieldDefinition(inputs[0]);
		CriteriaUtils utils = new CriteriaUtils();

# endregion



# region Create the loop to interate through the tasks and perform the criteria calculation ======================================

	try
	{
        foreach (IBelrovelTask task in tasks)
        {
            if (!task.IsNullOrInactive())
            {

# region Task Specific logic ==========================================================
				bool matched = false;
                string WBSElement = "";

                object fieldValue = projectInformation.TaskProvider.GetFieldValue(mevElement, task);
                // A null field value stops the whole run and returns false, leaving partial
                // counts.
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Project for WBS Method field.  Task name: " + task.Name;
                    return false;
                }
                WBSElement = fieldValue.ToString();

                // "NA" and "n/a" match in any case; surrounding spaces or other spellings do not.
                if (WBSElement.ToLower() == "na" || WBSElement.ToLower() == "n/a") {
                    // A null resource list is treated like an empty one, so such a task is not
                    // flagged. Summary tasks are not excluded.
                    if (task.Resources != null && task.Resources.Count > 0) {
                        matched = true;
                    }
                }

                if (matched)
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }
                
#endregion

                // Every active task counts toward the total, matched or not.
                totalCount++;
            }

	    }	//for loop

# endregion
# region CLEAN and return the result ==================

	keepItGoing = true;	//if it all worked out, make the function return true

	}catch(Exception e)
	{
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
            // A null argument keeps the current inputs.
            if (inputs != null)
                this.inputs = inputs;
        }//SetInputs

	
//-------------------------------------- - //required functions: return the scoring settings for this plugin as default    
    public ScoringStructure GetDefaultScoring()
        {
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
