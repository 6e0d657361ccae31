namespace mpxj
{
	/// <summary>
	/// Summary description for FinishDate3Reader.
	/// </summary>
	class FinishDate3Reader : TaskPropertyReader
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
			sal.TaskFinishDate3 _TimeValue = null;

			// Custom finish date at index 3 of the task. There is no zero check for dates.
			java.util.Date _MPXJTimeValue = aMPXJTask.getFinish(3);

			if (_MPXJTimeValue != null)
			{
				// JavaDate converts the Java date to a .NET DateTime.
				JavaDate _NetTime = new JavaDate(_MPXJTimeValue);
				_TimeValue = new sal.TaskFinishDate3(_NetTime.Value);
			}

			// Assigned on every call, so a null clears an earlier date.
			aTask.FinishDate3 = _TimeValue;
		}
	}
}
