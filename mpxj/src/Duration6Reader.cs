namespace mpxj
{
	/// <summary>
	/// Summary description for Duration6Reader.
	/// </summary>
	class Duration6Reader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused on every call.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public Duration6Reader()
		{
			_Factory = new TimeValueFactory();
		}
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
			sal.TaskDuration6 _TimeValue = null;

			// Custom duration at index 6 of the task.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJTask.getDuration(6);
			if (_MPXJTimeValue != null)
			{

									// The unit is read first but is only used when the amount is
									// non-zero.
									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// A zero amount counts as empty, so 0 in any unit gives null.
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskDuration6(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned even when null, clearing an earlier duration.
			aTask.Duration6 = _TimeValue;
		}
	}
}
