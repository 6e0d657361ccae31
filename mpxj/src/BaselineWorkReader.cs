namespace mpxj
{
	/// <summary>
	/// Summary description for BaselineWorkReader.
	/// </summary>
	class BaselineWorkReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, shared across calls to convert an amount and unit into
		/// a time value.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public BaselineWorkReader()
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
			sal.TaskBaselineWork _TimeValue = null;

			// This is the baseline work with no slot number. The numbered slots have their own
			// readers.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJTask.getBaselineWork();
			if (_MPXJTimeValue != null)
			{

									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// A zero amount is treated like a missing value, so only non-zero work reaches the
				// factory.
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskBaselineWork(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned even when null, so a stale value on the task is overwritten.
			aTask.BaselineWork = _TimeValue;
		}
	}
}
