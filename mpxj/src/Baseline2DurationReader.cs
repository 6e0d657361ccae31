namespace mpxj
{
	/// <summary>
	/// Summary description for Baseline2DurationReader.
	/// </summary>
	class Baseline2DurationReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused on every Read call to build time values from an
		/// amount and a unit.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public Baseline2DurationReader()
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
			sal.TaskBaseline2Duration _TimeValue = null;

			// Reads baseline slot 2 of duration, not work. A null or a zero amount leaves the
			// property unset.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJTask.getBaselineDuration(2);
			if (_MPXJTimeValue != null)
			{

									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// A zero amount is treated as empty, so 0 days and 0 hours both give null rather
				// than a zero duration.
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskBaseline2Duration(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned on every call, so a null here clears any earlier value.
			aTask.Baseline2Duration = _TimeValue;
		}
	}
}
