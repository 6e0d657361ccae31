/*
 * Holds a replaceable list of project history items, created empty on first read.
 */
using System.Collections.Generic;
using SPAInternal.Objects;

namespace SPA.Tools
{
	public class ProjectHistoryList
	{
		private List<ProjectHistoryItem> historyItems;

		public List<ProjectHistoryItem> HistoryItems
		{
			get
			{
				// Because of this check the getter never returns null, even after null is
				// assigned.
				if (historyItems == null)
				{
					historyItems = new List<ProjectHistoryItem>();
				}
				return historyItems;
			}
			set
			{
				historyItems = value;
			}
		}
	}
}
