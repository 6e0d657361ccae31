using SPACommon;
using System;
using System.Collections.Generic;

namespace MIVEVAN
{

//--------------------------------------
	public class MilestoneWeight3 : ISPACriteria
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
        /// Order matters: inputs[0] is read as the milestone flag and inputs[1] as the weight.
        /// </summary>
        List<CriteriaInput> inputs = new List<CriteriaInput>();

        public MilestoneWeight3()
        {	
					//populate the input parameters here, this will ensure that the inputs are populated properly on the first run of the plugin
            inputs.Add(new CriteriaInput("MPM Milestone Flag", CriteriaInputType.userdefined, CriteriaFieldType.milestoneFlag));
            inputs.Add(new CriteriaInput("Milestone Weight", CriteriaInputType.userdefined, CriteriaFieldType.milestoneWeight));
	
	
		} //MilestoneWeight3 constructor
//--------------------------------------
        public string CriteriaName() { return "MPM - Milestone Weight is Set but Not Flagged for Import"; }
        public string Author() { return Globals.Author; }
        public string Description() { return "Review these tasks to ensure that they should be imported into MPM for performance calculations. If they should not be then the performance flag(s) should be set to no. If they should be then the Milestone Weight should be populated to be equivalent of the Baseline Work hours for the schedule item."; }
        public string Version() { return Globals.Version; }
        public string id() { return "{B32C7AB1-A29B-4771-B66C-1B6F6CDE5A10}"; }
        public string LastError() { return lastError; }
//--------------------------------------
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {  

# region setup any variables needed ======================================		
		bool keepItGoing = true;
		// Clear counts, marked tasks and the last error before scanning so a rerun starts from
		// zero.
		Reset();

		// A list from SetInputs with fewer than two entries makes these reads throw before the try
		// block.
		CriteriaFieldDefinition MilestoneFlag = CriteriaUtils.GetFieldDefinition(inputs[0]);
        CriteriaFieldDefinition milestoneWeight = CriteriaUtils.GetFieldDefinition(inputs[1]);

# endregion



# region Create the loop to interate through the tasks and perform the criteria calculation ======================================

	try
	{
        foreach (IBelrovelTask task in tasks)
        {
            if (!task.IsNullOrInactive())
            {

// =========== The test goes in this part of the code

                bool  flag= false;
                double msWeight = 0;

                object fieldValue = projectInformation.TaskProvider.GetFieldValue(MilestoneFlag, task);
                // A null field value stops the whole run and returns false, leaving partial
                // counts.
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Milestone Flag field.  Task name: " + task.Name;
                    return false;
                }
                // Convert.ToBoolean throws on text it cannot parse; the catch stores the message
                // and returns false.
                flag = Convert.ToBoolean(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(milestoneWeight, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Milestone weight field.  Task name: " + task.Name;
                    return false;
                }
                msWeight = Convert.ToDouble(fieldValue);

                // The reverse of MilestoneWeight: a non-summary task matches when it has any
                // nonzero weight, negative included, and the flag is off. For example weight 8
                // with flag false matches; weight 0 never does.
                if (!task.Summary && msWeight != 0 && flag == false)
                {
                    matchCount++;
                    markedTasks.Add(task.UniqueID);
                }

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
