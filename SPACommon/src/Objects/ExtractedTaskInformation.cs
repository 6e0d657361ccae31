using System;
using System.Linq;

namespace SPACommon.Objects
{
	/// <summary>
	/// Records which schedule file, filter state and task provider a set of tasks came from.
	/// </summary>
	[Serializable]
	public class ExtractedTaskInformation
	{
		private ProjectInformation projectInformation;
		
		public bool PrefilterApplied { get; set; }
		
		public string ProjectSet { get; set; }
		
		public ProjectFileSet ProjectItem { get; set; }

		public ProjectItemData ProjectItemData { get; set; }
		
		/// <summary>
		/// Gets the project information.  This is only used by the Project Extractor, and has historically be part of the 
		/// ExtractedTaskInformation class.  This has been moved out so that this class can be used in the SPA viewers and the SPA.
		/// </summary>
		/// <value>The project information.</value>
		public ProjectInformation ProjectInformation
		{
			// Created on first read, so this never returns null even when nothing was assigned.
			get
			{
				if (projectInformation == null)
				{
					projectInformation = new ProjectInformation();
				}
				return projectInformation;
			}
			set
			{
				projectInformation = value;
			}
		}
		
		/// <summary>
		/// Gets or sets the task provider id.  This is the task provider library that will open up the associated project and parse all the tasks. 
		/// </summary>
		/// <value>
		/// The task provider id.
		/// </value>
		public string TaskProviderId { get; set; }
		
		/// <summary>
		/// Gets or sets a value indicating whether this instance can filter.   This is typically used by the Schedule Progress Analyzer Viewer that will always show all the tasks
		/// but in the SPA the base tasks may be missing because they've been merged. 
		/// </summary>
		/// <value>
		///   <c>true</c> if this instance can filter; otherwise, <c>false</c>.
		/// </value>
		public bool CanFilter { get; set; }
		
		/// <summary>
		/// Initializes a new instance of the <see cref="ExtractedTaskInformation"/> class.
		/// </summary>
		public ExtractedTaskInformation()
		{
		}
		
		/// <summary>
		/// Creates the extracted task information from a project.
		/// </summary>
		/// <param name="set">The set.</param>
		/// <param name="taskProviderId">The task provider id.</param>
		/// <returns>An extracted task information object.</returns>
		public static ExtractedTaskInformation FromProject(ProjectFileSet set, string taskProviderId, bool canFilter = true)
		{
			// Name and ProjectSet both take the file name, and ProjectData takes the set's
			// Identifier, the same mapping as ProjectFileSet.CreateProjectItemData.
			return new ExtractedTaskInformation()
			{
				PrefilterApplied = set.UsingPrefilter,
				ProjectSet = set.FileName,
				ProjectItem = set,
				TaskProviderId = taskProviderId,
				CanFilter = canFilter,
				ProjectItemData = new ProjectItemData()
				{
					Name = set.FileName,
					ProjectData = set.Identifier
				}
			};
		}
		
		/// <summary>
		/// Shallow copy: ProjectItem, ProjectItemData and ProjectInformation stay shared with the
		/// original, so changing one of them through the copy also changes the original.
		/// </summary>
		public ExtractedTaskInformation Copy()
		{
			return MemberwiseClone() as ExtractedTaskInformation;
		}
	}
}
