using SPACommon;
using System;
using System.Collections.Generic;

namespace MIVEVAN
{

//--------------------------------------
	public class MilestoneWeight:ISPACriteria
	{
        /// <summary>
        /// Running tallies for one PerformCalculation call; Reset clears them at the start of each
        /// run so counts never carry over between runs.
        /// </summary>
        int matchCount = 0, totalCount = 0;
        float score = 0;
        string lastError = "";
        List<string> markedTasks = new List<string>();
        /// <summary>
        /// Order matters: PerformCalculation reads inputs[0] as the milestone flag and inputs[1] as
        /// the weight, so a list passed to SetInputs must keep that order.
        /// </summary>
        List<CriteriaInput> inputs = new List<CriteriaInput>();

        public MilestoneWeight()
        {	
					//populate the input parameters here, this will ensure that the inputs are populated properly on the first run of the plugin
            inputs.Add(new CriteriaInput("MPM Milestone Flag", CriteriaInputType.userdefined, CriteriaFieldType.milestoneFlag));
            inputs.Add(new CriteriaInput("Milestone Weight", CriteriaInputType.userdefined, CriteriaFieldType.milestoneWeight));
	
	
		} //MilestoneWeight constructor
//--------------------------------------
        public string CriteriaName() { return "MPM - Milestone Weight = 0 but Flagged for Import"; }
        public string Author() { return Globals.Author; }
        public string Description() { return "Review these tasks to ensure that they should be imported into MPM for performance calculations. If they should not be then the performance flag(s) should be set to no. If they should be then the Milestone Weight should be populated to be equivalent of the Baseline Work hours for the schedule item."; }
        public string Version() { return Globals.Version; }
        public string id() { return "{63511D9D-8A37-4d69-B476-2C598CA06DDB}"; }
        public string LastError() { return lastError; }
//--------------------------------------
        public bool PerformCalculation(List<IBelrovelTask> tasks, ProjectInformation projectInformation)
        {  

# region setup any variables needed ======================================		
		bool keepItGoing = true;
		// Clear counts, marked tasks and the last error before scanning so a rerun starts from
		// zero.
		Reset();

		// A list from SetInputs with fewer than two entries makes these indexed reads throw before
		// the try block, so the exception reaches the caller instead of landing in lastError.
		CriteriaFieldDefinition MilestoneFlag = CriteriaUtils.GetFieldDefinition(inputs[0]);
        CriteriaFieldDefinition milestoneWeight = CriteriaUtils.GetFieldDefinition(inputs[1]);
		
		CriteriaUtils utils = new CriteriaUtils();

# endregion



# region Create the loop to interate through the tasks and perform the criteria calculation ======================================

	try
	{
        foreach (IBelrovelTask task in tasks)
        {
            // Null or inactive tasks are skipped and not counted in the total.
            if (!task.IsNullOrInactive())
            {

// =========== The test goes in this part of the code

                bool  flag= false;
                double msWeight = 0;

                object fieldValue = projectInformation.TaskProvider.GetFieldValue(MilestoneFlag, task);
                // A missing field value stops the whole run and returns false, leaving counts that
                // cover only the tasks scanned so far.
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Milestone Flag field.  Task name: " + task.Name;
                    return false;
                }
                // Convert.ToBoolean throws on text it cannot parse, such as "Yes"; the catch below
                // then stores the message and returns false.
                flag = Convert.ToBoolean(fieldValue);

                fieldValue = projectInformation.TaskProvider.GetFieldValue(milestoneWeight, task);
                if (fieldValue == null)
                {
                    lastError = "Error obtaining value from Milestone weight field.  Task name: " + task.Name;
                    return false;
                }
                msWeight = Convert.ToDouble(fieldValue);

                // Summary tasks are counted in the total but never flagged. A task matches only
                // with a weight of exactly 0 and the flag set; for example weight 0 with flag true
                // matches, weight 0.5 does not.
                if (!task.Summary && msWeight == 0)
                {
                    if (flag)
                    {
                        matchCount++;
                        markedTasks.Add(task.UniqueID);
                    }
                }

                // Every active task counts toward the total, matched or not, so the total is the
                // denominator of the check.
                totalCount++;
            }

	    }	//for loop

# endregion
# region CLEAN and return the result ==================

	// Reached only when the loop finished without an early return or exception.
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
            // A null argument keeps the current inputs instead of clearing them.
            if (inputs != null)
                this.inputs = inputs;
        }//SetInputs

	
//-------------------------------------- - //required functions: return the scoring settings for this plugin as default    
    public ScoringStructure GetDefaultScoring()
        {
            ScoringStructure ss = new ScoringStructure();
			
			ss.GradeType = GradingType.grades;
		
			// Default grading thresholds for this check; how Left, Middle and Right are read is
			// decided by the caller.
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
