namespace mpxj
{
	/// <summary>
	/// Summary description for EarlyStartDateReader.
	/// </summary>
	class EarlyStartDateReader : TaskPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the time value.
		/// </summary>
		/// <param name="aMPXJTask">MPXJ task instance.</param>
		/// <param name="aTask">Synchronizer.NET task instance.</param>
		/// <param name="aMPXJProjectFile">Parent project file.</param>
		/// <param name="aProject">Parent project.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.TaskEarlyStartDate _TimeValue = null;

			// Early start comes from the task as read from the file. Any non-null date is kept.
			java.util.Date _MPXJTimeValue = aMPXJTask.getEarlyStart();

			if (_MPXJTimeValue != null)
			{
				// JavaDate converts the Java date to a .NET DateTime.
				JavaDate _NetTime = new JavaDate(_MPXJTimeValue);
				_TimeValue = new sal.TaskEarlyStartDate(_NetTime.Value);
			}

			// Assigned on every call, so a missing date clears an earlier one.
			aTask.EarlyStartDate = _TimeValue;
		}
	}
}
