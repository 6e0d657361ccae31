using System;

namespace SPACommon
{
	/// <summary>
	/// The project file set .
	/// </summary>
	[Serializable]
	public class ProjectFileSet
	{
		/// <summary>
		/// Gets or sets the full path for the project file.
		/// </summary>
		/// <value>name of the file.</value>
		public string FileName { get; set; }
		
		/// <summary>
		/// Gets or sets a value indicating whether [using prefilter].
		/// </summary>
		/// <value><c>true</c> if [using prefilter]; otherwise, <c>false</c>.</value>
		public bool UsingPrefilter { get; set; }

		/// <summary>
		/// Gets or sets a value indicating whether [use quick filter].
		/// </summary>
		/// <value><c>true</c> if [use quick filter]; otherwise, <c>false</c>.</value>
		public bool UseQuickFilter { get; set; }
		
		/// <summary>
		/// Gets or sets the name of the custom filter.
		/// </summary>
		/// <value>The name of the custom filter.</value>
		public string CustomFilterName { get; set; }

		/// <summary>
		/// Gets or sets the name of the quick filter.
		/// </summary>
		/// <value>The name of the quick filter.</value>
		public string QuickFilterName { get; set; }

		/// <summary>
		/// Gets or sets the quick filter value.
		/// </summary>
		/// <value>The quick filter value.</value>
		public string QuickFilterValue { get; set; }
		
		/// <summary>
		/// Gets or sets the type of the operator.
		/// </summary>
		/// <value>The type of the operator.</value>
		public string OperatorType { get; set; }
		
		
		public string Identifier { get; set; }
		
		/// <summary>
		/// Gets or sets a value indicating whether [use SPA filter].
		/// </summary>
		/// <value><c>true</c> if [use SPA filter]; otherwise, <c>false</c>.</value>
		public bool UseSPAFilter { get; set; }
		
		/// <summary>
		/// Uses the same Name/ProjectData mapping as ExtractedTaskInformation.FromProject.
		/// </summary>
		public SPACommon.Objects.ProjectItemData CreateProjectItemData()
		{ 
			var data = new SPACommon.Objects.ProjectItemData();
			data.Name = this.FileName;
			data.ProjectData = this.Identifier;
			return data;
		}
	}
}
