using System;
using System.Collections.Generic;
using System.Linq;

namespace SPACommon
{
	/// <summary>
	/// Parses each task's comma-separated successor string into successor and predecessor maps
	/// keyed by UniqueID, plus per-link type and lag tables keyed "fromUID/toUID".
	/// </summary>
	public class TaskDependencyHelper
	{
		private Dictionary<string,double> linkLagTable;
		private Dictionary<string, List<string>> successors = null;
		private Dictionary<string, List<string>> predecessors = null;
		private Dictionary<string, TaskRelationship> taskLineTypes = null;
		private List<IBelrovelTask> tasks;
		
		private double dayDuration;
		
		/// <summary>
		/// Gets the link lag and predecessor table.
		/// </summary>
		/// <value>
		/// The link lag table.
		/// </value>
		public Dictionary<string,double> LinkLagTable
		{
			get
			{
				if (linkLagTable == null)
				{
					linkLagTable = new Dictionary<string,double>();
				}
				return linkLagTable;
			}
		}
		
		/// <summary>
		/// Gets the successors.
		/// </summary>
		/// <value>
		/// The successors.
		/// </value>
		public Dictionary<string, List<string>> Successors
		{
			// Built on first read and then cached; tasks changed after that are not picked up.
			get
			{
				if (successors == null)
				{
					BuildSuccessors();
				}
				return successors;
			}
		}
		
		/// <summary>
		/// Gets the predecessors.
		/// </summary>
		/// <value>
		/// The predecessors.
		/// </value>
		public Dictionary<string, List<string>> Predecessors
		{
			get
			{
				if (predecessors == null)
				{
					BuildPredecessors();
				}
				return predecessors;
			}
		}
		
		/// <summary>
		/// Stores the task link types for subsequent retrieval, since the logic that generates them will be the same.
		/// </summary>
		public Dictionary<string, TaskRelationship> TaskLinkTypes
		{ 
			get
			{
				if (taskLineTypes == null)
				{
					taskLineTypes = new Dictionary<string, TaskRelationship>();
				}
				return taskLineTypes;
			}
		}
		
		/// <summary>
		/// Initializes a new instance of the <see cref="TaskDependencyHelper"/> class.
		/// </summary>
		/// <param name="tasks">The tasks.</param>
		/// <param name="dayDuration">Duration of the day.</param>
		public TaskDependencyHelper(List<IBelrovelTask> tasks, double dayDuration)
		{
			this.tasks = tasks;
			this.dayDuration = dayDuration;
			linkLagTable = new Dictionary<string,double>();
		}
		
		/// <summary>
		/// Builds the successors our of the predecessor lists.
		/// </summary>
		private void BuildSuccessors()
		{
			// Maps "Project\ID" to UniqueID for local, non-external tasks only, so links to
			// subproject or external tasks are dropped below. Where two tasks share a key, the
			// first one wins.
			Dictionary<string, string> uidTab;
			uidTab = new Dictionary<string, string>();
			successors = new Dictionary<string, List<string>>();
			TaskRelationship linkType;
			
			foreach(IBelrovelTask t in tasks)
			{
				if (t == null)
					continue;
				
				if (t.Subproject.Length <= 0 && !t.ExternalTask )
				{
					
					if (!uidTab.ContainsKey(t.Project + "\\" + t.ID))
					{
						uidTab.Add( t.Project + "\\" + t.ID, t.UniqueID.ToString() );						
					}
				}
				
			}
			
			List<string> dependLists;
			char[] cs = {','};
			string[] ss;
			string lks;
			bool percent = false;
			double lag;
			string successorKey;
			foreach(IBelrovelTask t in tasks)
			{
				if (t == null)
					continue;
				
				if (t.Subproject.Length <= 0)
				{
					dependLists = new List<string>();
					if (t.Successors.Length > 0)
					{
						ss = t.Successors.Split(cs);
						foreach(string tag in ss)
						{
							lks = getLinkType(tag);
							switch(lks)
							{
								case "FS":
									linkType = TaskRelationship.FinishToStart;
									break;
								case "FF":
									linkType = TaskRelationship.FinishToFinish;
									break;
								case "SS":
									linkType = TaskRelationship.StartToStart;
									break;
								case "SF":
									linkType = TaskRelationship.StartToFinish;
									break;
								default:
									linkType = TaskRelationship.NoLink;
									break;
							}
							percent = false;
							lag = getLinkLag(tag, out percent);
							
							// If lag is a % then the task is a % of a workday
							if (percent)
							{
								// A percent lag is taken of this task's Duration. Example: a 50%
								// lag on a 960 duration gives 480.
								lag = t.Duration * (lag / 100.0);
							}
							
							successorKey = trimDep(tag);
							// A bare ID is qualified with this task's project so it matches the
							// uidTab keys.
							if (!successorKey.Contains("\\"))
							{
								successorKey = t.Project + "\\" + successorKey;
							} else if (tag.Contains("\\"))  {
							     successorKey = ConvertSuccessor(successorKey); 
							} 
							// Only the first link to a given successor is kept. The Add calls
							// below throw if the same from/to key was already added.
							if (uidTab.ContainsKey(successorKey) && !dependLists.Contains(uidTab[successorKey]))
							{
								string UID = uidTab[successorKey];
								TaskLinkTypes.Add(t.UniqueID.ToString() + "/" + UID, linkType);
                                LinkLagTable.Add(t.UniqueID.ToString() + "/" + UID, lag);
								dependLists.Add(UID);
							}
						}
					}
					// Every local task gets an entry, even when its list is empty, so Successors
					// contains all local UniqueIDs.
					successors.Add(t.UniqueID, dependLists);
				}
				
			}
		}

        /// <summary>
        /// Gets the task relationship that connects one task with another.
        /// </summary>
        /// <param name="fromUID">From uid.</param>
        /// <param name="toUID">To uid.</param>
        /// <returns>the task relationship.</returns>
		public TaskRelationship getTaskRelationship(string fromUID, string toUID)
		{
			string uids = fromUID + "/" + toUID;
			
			if (TaskLinkTypes.ContainsKey(uids))
			{
				return TaskLinkTypes[uids];
			}
			return TaskRelationship.NoLink;
		}
		
		/// <summary>
		/// Converts the successor for handling sub-projects.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <returns>the modified successor.</returns>
		private static string ConvertSuccessor(string tag)
		{
			char[] delim = {'\\'};
			string[] tl = tag.Split(delim);
			int siz = tl.Length;
			// Takes the last two path segments and drops the last four characters of the
			// second-to-last one. Segment names of exactly 4 characters become empty.
			string subname = tl[siz-2];
			string addon = "";
			
			if (subname.Length > 3)
			{
				addon = subname.Substring(0, subname.Length-4);
			}
			
			return addon + "\\" + tl[siz-1];
		}
		
		/// <summary>
		/// Builds the predecessors from the successor lists.
		/// </summary>
		private void BuildPredecessors()
		{
			
			predecessors = new Dictionary<string, List<string>>();
			
			if (successors == null)
				BuildSuccessors();
			
			List<string> temp;

			foreach(IBelrovelTask d in tasks)
			{
				// Tasks with no successors never appear as keys here, so a missing key means there
				// are no predecessors. Null tasks are skipped, as in BuildSuccessors.
				if (d != null && successors.ContainsKey(d.UniqueID)) {
					temp = successors[d.UniqueID];
					foreach(string str in temp)
					{
						if (!predecessors.ContainsKey(str))
							predecessors[str] = new List<string>();
						
						predecessors[str].Add(d.UniqueID);
					}
				}
			}
		}
		
		/// <summary>
		/// Gets the type of the link.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <returns>the link type.</returns>
		internal static string getLinkType(string tag)
		{
			// The type is the two characters just before the first '+' or '-' after the last
			// backslash; if that spot holds a digit, the link is FS. A '-' found after a '+' sets
			// the end position.
			int i = 0;
			int r = tag.LastIndexOf('\\');
			if (r >= 0)
				i = r+1;
			
			int j = tag.Length-1;
			
			int k = tag.IndexOf('+',i);
			if (k >= 0)
				j = k-1;
			
			int p = tag.IndexOf('-',i);
			if (p >= 0)
				j = p-1;
			
			// A tag ending in a digit with no type suffix counts as FS, for example "12".
			if (char.IsNumber(tag[j]))
			{
				return "FS";
			}
			
			return tag.Substring(j-1,2);
		}
		
		/// <summary>
		/// Gets the link lag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <param name="percent">if set to <c>true</c> [percent] is specified.</param>
		/// <returns>the link lag in minutes.</returns>
		private double getLinkLag(string tag, out bool percent)
		{
			// Returns the lag in minutes. Hours are scaled by 60, days by dayDuration hours and
			// weeks by five days. Unknown units give 0.
			int i = 0;
			percent = false;
			
			int j = tag.LastIndexOf('\\');
			if (j >= 0)
				i = j+1; 
			
			int k = tag.IndexOf('+',i);
			if (k >= 0)
				i = k;
			
			int p = tag.IndexOf('-',i);
			if (p >= 0)
				i = p;
			
			if (k < 0 && p < 0)
				return 0.0;
			
			tag = tag.Substring(i);
			
			int q = tag.IndexOf(' ');
            int w = tag.IndexOf('%');
			string nums = "";
			string units = "";
			
			if (q > -1 )
			{
			    nums = tag.Substring(0, q);
			    units = tag.Substring(q+1);
			}
            else if (w > -1)
            {
                nums = tag.Substring(0, w);
                units = tag.Substring(w);
                percent = true;
            }
			
			//gets the lag amount and unit from MS Project strings
			//which a lot of times are not properly seperated with a 
			//space
			if (q == -1)
			{
				int idx = -1;
				int d;
				for (d = tag.Length-1; d > 0; d--){
					if (char.IsDigit(tag[d])){
						idx = d;
						break;
					}
				}
				if (idx != -1){
					units = tag.Substring(idx+1);
					nums = tag.Substring(0,idx+1);
				}else{
					nums = tag;
				}
			}
			
			double scale = 0.0;
			
			// TrimEnd with an empty array trims whitespace.
			switch(units.TrimEnd(new char[0]))
			{
				case "hr":
				case "hrs":
					scale = 60.0;
					break;
					
				case "min":
				case "mins":
					scale = 1.0;
					break;
				
				case "d":
				case "day":
				case "days":
				case "edays":
					scale = dayDuration * 60.0;
					break;
					
				case "wk":
				case "wks":
					scale = dayDuration * 60.0 * 5.0;
					break;
				
				case "%":
					scale = 1.0;
					break;

				default:
					break;
			}
			
			double numscale = 0.0;
			// If the number cannot be parsed, the lag stays 0 instead of throwing.
			try { 
				numscale = double.Parse(nums);
			} catch (Exception) { 
				//convert failed action (ie leave @ 0);
			}
			
			return numscale*scale;
		}
		
		/// <summary>
		/// Trims the dependancy tag to get the XML tag.
		/// </summary>
		/// <param name="tag">The tag.</param>
		/// <returns>the trimmed tag.</returns>
		private static string trimDep(string tag)
		{
			// Keeps the tag up to the last digit of the task ID and drops the type and lag.
			// Example: "12FS+2d" becomes "12".
			string tagOut = "";
			try{
				int i = 0;
				
				int j = tag.LastIndexOf('\\');
				if (j >= 0)
					i = j+1;
				
				int len = tag.Length-1;
				
				int k = tag.IndexOf('+',i);
				if (k >= 0)
					len = k-1;
				
				int p = tag.IndexOf('-',i);
				if (p >= 0)
					len = p-1;
				
				while(!char.IsNumber(tag[len])){
					len--;
				}
				
				tagOut = tag.Substring(0,len+1);
			} catch (Exception ex) {
				// Any indexing failure, such as a tag with no digits, is rethrown with the tag
				// text attached.
				throw new Exception("Parse error: tag = " + tag, ex);
			}
			return tagOut;
		}
	}
}
