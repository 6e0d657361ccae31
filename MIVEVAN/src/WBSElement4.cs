using System;
using System.Collections.Generic;
using SPACommon;   

namespace MIVEVAN
{
	/* All custom criteria must implement the ISPACriteria class methods.  
	 * The class methods are listed below with descriptions of what they
	 * are used for by SPA when calculating values.
	 */
	/* Tasks are assigned a flat score by this criteria. */
	public class WBSElement4 : ISPACriteria
	{

	    /* matchCount stores the total number of tasks that met the
		   criteria logic.
		 */
		private int matchCount;
		
		/* totalCount stores the total number of tasks evaluated by the criteria.
		 */ 
		private int totalCount;
		
		/* score stores the numeric value of the extent the task matched the
		    criteria.  This field is used for reference.  The score is calculated by
		    the SPACriteria class.
		 */
		private float score;
		
		/* lastError should be set to an error message if the criteria encounters
		   any kind of error.  SPA will catch the error for logging purposes.  */
		private string lastError = "";
		
		/* markedTasks stores the UniqueID (UID) of all tasks that match the 
		    criteria logic. */
		private List<string> markedTasks = new List<string>();
		
	    /* Inputs are optional input parameters that may alter the behavior of 
	     * the criteria.  See the help file for more information on how to use inputs.
	     */
		private List<CriteriaInput> inputs = new List<CriteriaInput>();
		
        /// <summary>
        /// Constructor of the MPM - No MPM WBS Element and Milestone Weight is Non-zero Criteria
        /// </summary>
        public WBSElement4()
        {     
            // Index order is relied on: 0 is EV method, 1 is WBS element, 2 is milestone weight.
            inputs.Add(new CriteriaInput("EV Method Field", CriteriaInputType.FieldList, CriteriaFieldType.EVMethod));
            inputs.Add(new CriteriaInput("WBS Element Field", CriteriaInputType.FieldList, CriteriaFieldType.WBSElement));
            inputs.Add(new CriteriaInput("Milestone Weight", CriteriaInputType.FieldList, CriteriaFieldType.WtPct));
        }

		/* Gets the friendly name of the criteria that is shown to the user.
		 * Must return a meaningful name of the criteria.  */
		public string CriteriaName ()
		{
			return "MPM - No MPM WBS Element and Milestone Weight is Non-zero";
			
		}
		

        /* Gets the author of the criteria.  The author can be a person, team, or
	       business.  Include an email for contact purposes. */
		public string Author ()
		{
		    return Globals.Author;
		}
		
		
        /* Gets the description of the criteria.  A meaningful description should
	       be included so the user can understand what the criteria is counting.*/
        public string Description()
		{
			return "Determine if the WBS Element is incorrect of if the MS Weight should be set to 0.";
		}

        /* Gets the version of the criteria.  Use a standard format so that it 
	       can be tracked across revisions.  */
		public string Version ()
		{
		    return Globals.Version;
		}
		

        /* Gets the unique identifier of the criteria.  Used to identify the 
	       criteria in the database.  UIDs are set in the create ID dialog box
	       in SPA or via the Change Identification option in the SPA Item Manager */
		public string id ()
		{
			return "{C84F9FCA-4AAA-4dd0-A0AF-FE9D27CF363D}";
	   	}

        /* Gets the last error of the criteria.  This will get called after 
		 * PerformCalculation */
		public string LastError ()
		{
			return lastError;
		}
		
		    /*
         This function does the actual work of testing the tasks to see if they meet 
		 the criteria's logic.  The list of tasks will include all of the tasks in 
		 the project.
		 Returns false if the criteria encountered an error such as missing a project
		 field that it needs to be able to execute properly.
        */
		public bool PerformCalculation (List<IBelrovelTask> tasks, ProjectInformation projectInformation)
		{
		    // Get the field definition from the first index of the criteria inputs
		    CriteriaFieldDefinition fieldDefinition1 = CriteriaUtils.GetFieldDefinition(inputs[0]);
            CriteriaFieldDefinition fieldDefinition2 = CriteriaUtils.GetFieldDefinition(inputs[1]);
            CriteriaFieldDefinition fieldDefinition3 = CriteriaUtils.GetFieldDefinition(inputs[2]);

            CriteriaUtils utils = new CriteriaUtils();
	        // Set the return value to true.  If the function fails, it will return false later.
            bool rtBool = true;
			
			// Reset the class properties
			Reset (); 
			
			// Declare variables to store task fields
			bool testHit;
			String EVM;
			String WBSMethod;
			double msWeight;
			
			
			object tempObject;

			try
            {
				foreach (IBelrovelTask currentTask in tasks)
                {
			        // Ensure that the task isn't null, is active and isn't a summary task
					if (!currentTask.IsNullOrInactive() && !currentTask.Summary) 
                    {
                        // Reset (re-initialize) all variables for this task to meaningless defaults.
                        testHit = false;
                        WBSMethod = "";
                        msWeight = 0;
                        EVM = "";
                        

                        // Get the field value for the EV Method field number for the task.  If it cannot be retrieved
                        // return false so that the criteria stops executing and trigger an error to alert the user of an issue.
                        tempObject = projectInformation.TaskProvider.GetFieldValue(fieldDefinition1, currentTask);
						if ( tempObject == null )
						{
							lastError = "Error obtaining value from Project for EV Method field.  Task name: " + currentTask.Name;
							rtBool = false;  // Set the rtBool value to false so that SPA knows there was an issue.
							return rtBool;
						}
						else
						{
							// The EV method is read and must be non-null, yet the match test below
							// does not use it.
							EVM = System.Convert.ToString(tempObject);
						}
						
                        // Get the field value for the WBS Element field number for the task.  If it cannot be retrieved
                        // return false so that the criteria stops executing and trigger an error to alert the user of an issue.
                        tempObject = projectInformation.TaskProvider.GetFieldValue(fieldDefinition2, currentTask);
						if ( tempObject == null )
						{
							lastError = "Error obtaining value from Project for WBS Method field.  Task name: " + currentTask.Name;
							rtBool = false;  // Set the rtBool value to false so that SPA knows there was an issue.
							return rtBool;
						}
						else
						{
							WBSMethod = System.Convert.ToString(tempObject);
						}

						// Get the field value for the Milestone Weight field number for the task.  If it cannot be retrieved
                        // return false so that the criteria stops executing and trigger an error to alert the user of an issue.
                        tempObject = projectInformation.TaskProvider.GetFieldValue(fieldDefinition3, currentTask);
						if ( tempObject == null )
						{
							lastError = "Error obtaining value from Milestone Flag field.  Task name: " + currentTask.Name;
							rtBool = false;  // Set the rtBool value to false so that SPA knows there was an issue.
							return rtBool;
						}
						else
						{
							// Milestone weight is converted and must be numeric; non-numeric
							// text throws and ends the run.
							msWeight =  System.Convert.ToDouble(tempObject);
						}

                        // Perform Criteria Logic

                        // Conditional DAU-Specific Criteria Logic
                        // First:  WBSMethod of NA
                        if ((WBSMethod.ToLower() == "na") || (WBSMethod.ToLower() == "n/a"))
                        {
                            // And this isn't a Summary
                            if (currentTask.Summary == false)
                            {
                                // And the task has a non-zero Milestone Weight
                                if (msWeight != 0)
                                {
                                    testHit = true;
                                }
                            }
                        }

                        // Only tasks that set testHit above are counted and marked.
                        if (testHit )
                        {
                            // Here we've determined that this task meets the criteria and we mark it
                            // by incrementing the matchCount and marking it so the belrovelAPI can change it's formatting in the GUI.

                            // Increment the matchCount by 1 since this task matches the criteria
                            matchCount++;

                            // Add this task's UID to the marked tasks
                            markedTasks.Add(currentTask.UniqueID);

                        }
                                
        		        // End of logic here.  The rest of the code is to keep track of matched tasks in SPA 

			            // Add one to the total task count.  This function counts the number of tasks
			            // that are evaluated and accesed.
			            totalCount++;
                    }
                }
            }
			// Catch any exceptions thrown by any of the calculation code above.  If an exception is
			// thrown, log it in the class for logging purposes in SPA.
			catch( Exception ex )
			{
				// Return false to indicate that the function did not run correctly.
				rtBool = false;
				// Set the lastError so that SPA can log more detailed information
				lastError = ex.Message;
			}
			
			// Return rtBool so that SPA knows if there was an error performing the criteria
			return rtBool;
			
		}


        /* Gets the score of the criteria.  Returns the value that was set by the
         * PerformCalculation function */
		public float GetScore ()
		{
			// The score equals the number of marked tasks.
			return matchCount;
		}

		// Gets the number of tasks that matched the criteria logic.
		public int GetMatched()
		{
		    return matchCount;
		}

		// Gets the number of tasks that were evaluated by the criteria.
		public int GetTotal()
		{
		    return totalCount;
		}

        /* Gets the list of tasks that were marked by the criteria during the
         * PerformCalculation function */
		public List<string> GetMarkedTasks ()
		{
			return markedTasks;
		}
		
        /* This function gets called before the PerformCalculation function gets
         * called.  This resets all of the data in the class back to 0.  If using
         * an instance such as DifferentEfforts() you will need to increment the
         * variables based on each skip reason by creating a custom reset function */
        public void Reset()
        {
        	ResetLastError();
        	markedTasks.Clear();
        	score = 0;
        	matchCount = 0;
        	totalCount = 0;
        }
        
        /* Resets the last error.  If the error gets reset to null SPA will ignore
           any logging of the error. */
		private void ResetLastError()
		{
			lastError = "";
		}
		
		
        /* Returns a boolean value depending upon if there are criteria inputs.
           Will be used in the future but will give a general idea if the criteria
           has inputs.*/
		public bool HasInputs()
		{
		    return true;
		}
		
		
        /* Gets the definition of the criteria's inputs.  Returns a list of 
           input objects to SPA so a GUI can be built with the appropriate 
           inputs.*/
		public List<CriteriaInput> GetInputs()
		{
		    return inputs;   

	   }
	   /* Sets the inputs of the criteria when SPA has gotten values back from 
	      the GUI. */
		public void SetInputs (List<CriteriaInput> inputs)
		{
			// Null input lists are ignored so the three indexed inputs stay available.
			if( inputs != null )
			{	
				 this.inputs = inputs;
			}			
		}
		
        /* Gets the default scoring of the criteria.  This is used to initialize
         * the settings of the criteria creation dialog.  Implement more 
         * advanced formulas if necessary.
         */
		public ScoringStructure GetDefaultScoring()
		{
			ScoringStructure scoreStruct = new ScoringStructure();
			scoreStruct.GradeType = GradingType.TrueFalse;
			scoreStruct.Left = 0;
			scoreStruct.Middle = 1;
			scoreStruct.Right = 0;
			return scoreStruct;
		}
		
        /* Gets additional information for the criteria details dialog.  The 
           details dialog does not support formatting so the string must not
           include special formatting markup. */
		public string AdditionalInformation()
		{
		    return "";
		}
		
		/* Gets the score type of the criteria.  This must not change after
		 * initialization of the class.  */
	    public ScoreType CriteriaScoreType()
	    {
	        return ScoreType.IsTaskBased;
	    }

        /* Contains the name of the help file which is typically the same
         * as the dll (ex. conditions.html)
         */
	    public string HelpFile
		{
			get { return "MPMImport.html";}
		}
		/* Gets whether or not the criteria is a generic or available to the 
		 * public.  Not implemented. */
		public bool IsGeneric
		{
			get{ return false;}
		}

        /* PublicCriteria no longer in use. Contains whether or not the criteria 
		 * is publicly available.  Should always return true.*/
		public bool PublicCriteria
		{
			get{ return true;}
		}
	
        /* Additional Table Data no longer in use.
         */
		public string AdditionalTableData
		{
			get {return "";}
		}

	} // End of MPM - WBSElement4 Criteria Class
} // End of MPM - WBSElement4 Criteria Namespace
