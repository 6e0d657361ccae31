namespace mpxj
{
	/// <summary>
	/// Summary description for RemainingDurationReader.
	/// </summary>
	class RemainingDurationReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused to build time values.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public RemainingDurationReader()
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
			sal.TaskRemainingDuration _TimeValue = null;

			// Remaining duration. A finished task typically reports 0 here, which this reader
			// turns into null.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJTask.getRemainingDuration();
			if (_MPXJTimeValue != null)
			{

									// The unit is only passed on when the amount is non-zero.
									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// Only exactly 0 is dropped, so a fractional remainder such as 0.5 days is kept.
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskRemainingDuration(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned even when null, clearing an earlier value.
			aTask.RemainingDuration = _TimeValue;
		}
	}
}
