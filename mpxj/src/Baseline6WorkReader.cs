namespace mpxj
{
	/// <summary>
	/// Summary description for Baseline6WorkReader.
	/// </summary>
	class Baseline6WorkReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused on every Read call to turn an MPXJ amount and
		/// unit into a time value.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public Baseline6WorkReader()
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
			sal.TaskBaseline6Work _TimeValue = null;

			// Reads baseline slot 6 of work. A missing value and a zero amount both leave the
			// property unset.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJTask.getBaselineWork(6);
			if (_MPXJTimeValue != null)
			{

									// The unit is read before the zero check, but it is only used
									// when the amount is non-zero.
									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskBaseline6Work(_Factory.Make(_Value, _Unit));
				}
			}

			// Always assigned, even when null, so a value left on the task by an earlier read is
			// cleared.
			aTask.Baseline6Work = _TimeValue;
		}
	}
}
