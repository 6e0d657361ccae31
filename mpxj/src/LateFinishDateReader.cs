namespace mpxj
{
	/// <summary>
	/// Summary description for LateFinishDateReader.
	/// </summary>
	class LateFinishDateReader : TaskPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the time value.
		/// </summary>
		/// <param name="aMPXJTask">MPXJ task instance.</param>
		/// <param name="aTask">Synchronizer.NET task instance.</param>
		/// <param name="aMPXJProjectFile">MPXJ project file.</param>
		/// <param name="aProject">Parent project.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.TaskLateFinishDate _TimeValue = null;

			// Late finish comes from the task as read from the file. Any non-null date is kept.
			java.util.Date _MPXJTimeValue = aMPXJTask.getLateFinish();

			if (_MPXJTimeValue != null)
			{

				// JavaDate converts the Java date to a .NET DateTime.
				JavaDate _NetTime = new JavaDate(_MPXJTimeValue);
				_TimeValue = new sal.TaskLateFinishDate(_NetTime.Value);
			}

			// Assigned on every call, so a null clears an earlier date.
			aTask.LateFinishDate = _TimeValue;
		}
	}
}
