using System;
using System.Collections.Generic;

namespace SPACommon.Objects
{
	/// <summary>
	/// Holds one criterion's result: counts of matched and justified tasks against a total, the
	/// percent derived from them, and the ids and task records behind each count.
	/// </summary>
	[Serializable]
	public class Score
	{
		private float percent = 0.0f;
		private float matched = 0;
		private float justified = 0;
		private float raw = 0;
		private int total = 0;
		private string errorText;
		private string additionalInformation;
		/// <summary>
		/// Starts true, so a score counts as having its prerequisites met until something sets this
		/// false.
		/// </summary>
		private bool prerequisitesSatisfied = true;
		private List<string> matchedIds;
		private List<string> justifiedIds;
		private List<TaskInformation> matchedTasks;
		private List<TaskInformation> justifiedTasks;

		public Score()
		{
			AffectedByJustification = false;
		}
		
		public string CriteriaId { get; set; }
		public float Percent 
		{ 
			get { return percent; } 
			set { percent = value; }
		}
		
		public float Matched 
		{ 
			get { return matched; } 
			set { matched = value; }
		}
		
		public float Justified 
		{ 
			get { return justified; } 
			set { justified = value; }
		}
		
		public int Total 
		{ 
			get { return total; } 
			set { total = value; }
		}
		
		public float Raw 
		{ 
			get { return raw; } 
			set { raw = value; }
		}

		public string ErrorText 
		{
			get { return errorText; }
			set { errorText = value; }
		}
		
		public string AdditionalInformation 
		{
			get { return additionalInformation; }
			set { additionalInformation = value; }
		}
		
		public string AdditionalTableData { get; set; }
		
		public bool PrerequisitesSatisfied 
		{
			get { return prerequisitesSatisfied; }
			set { prerequisitesSatisfied = value; }
		}
		
		/// <summary>
		/// Leaves Percent unchanged when Total is 0 rather than dividing by zero. Example: Matched
		/// 3 of Total 12 gives 25.
		/// </summary>
		public void computePercent()
		{
			if (total == 0)
				return;
				
			// Only Matched goes into the percent; Justified and Raw are not used here.
			percent = ((float)matched / total) * 100.0f;
		}
		
		/// <summary>
		/// Gets or sets the matched identifiers.
		/// </summary>
		/// <value>The matched ids.</value>
		public List<string> MatchedIds 
		{
			// Created on first read, so callers can add ids without a null check; a null assigned
			// through the setter is replaced by an empty list on the next read.
			get
			{
				if (matchedIds == null)
				{
					matchedIds = new List<string>();
				}
				return matchedIds;
			}
			set
			{
				matchedIds = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the identifiers of the justified.
		/// </summary>
		/// <value>The justified identifiers.</value>
		public List<string> JustifiedIds 
		{
			get
			{
				if (justifiedIds == null)
				{
					justifiedIds = new List<string>();
				}
				return justifiedIds;
			}
			set
			{
				justifiedIds = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the weighted score.
		/// </summary>
		/// <value>The weighted score.</value>
		public double WeightedScore { get; set; }
		
		/// <summary>
		/// Gets or sets the perfect score.
		/// </summary>
		/// <value>The perfect score.</value>
		public double PerfectScore { get; set; }
		
		/// <summary>
		/// Gets or sets the matched tasks.
		/// </summary>
		/// <value>The matched tasks.</value>
		public List<TaskInformation> MatchedTasks
		{
			// Same lazy creation as the id lists; the task lists are kept apart from the id lists
			// and nothing here keeps the two in step.
			get
			{ 
				if (matchedTasks == null)
				{
					matchedTasks = new List<TaskInformation>();
				}
				return matchedTasks; 
			}
			set { matchedTasks = value; }
		}
		
		/// <summary>
		/// Gets or sets the justified tasks.
		/// </summary>
		/// <value>The justified tasks.</value>
		public List<TaskInformation> JustifiedTasks
		{
			get
			{ 
				if (justifiedTasks == null)
				{
					justifiedTasks = new List<TaskInformation>();
				}
				return justifiedTasks; 
			}
			set { justifiedTasks = value; }
		}
		
		public bool AffectedByJustification { get; set; }
	}
}
