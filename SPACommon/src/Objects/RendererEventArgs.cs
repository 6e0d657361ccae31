/*
 * Event data pairing a score and its criteria with the extracted task information key, a highlight
 * flag and a category that defaults to Matched.
 */
using System;
using SPACommon.Objects;

namespace SPACommon.Objects
{
	public class RendererEventArgs : EventArgs
	{
		public enum TaskCategories
		{
			Matched,
			Justified,
			/// <summary>
			/// FilteredOnly and Justification are aliases sharing the values of Matched and
			/// Justified.
			/// </summary>
			FilteredOnly = Matched,
			Justification = Justified
		}
		
		public Score Score { get; set; }
		
		public Criteria Criteria { get; set; }
		
		public ExtractedTaskInformation Key { get; set; }
		
		public bool Highlight { get; set; }
		
		public TaskCategories FilterCategory { get; set; }

		public RendererEventArgs()
		{
			FilterCategory = TaskCategories.Matched;
		}
	}
}
