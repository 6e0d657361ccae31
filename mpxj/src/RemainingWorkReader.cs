namespace mpxj
{
	/// <summary>
	/// Summary description for RemainingWorkReader.
	/// </summary>
	class RemainingWorkReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused to build time values.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public RemainingWorkReader()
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
			sal.TaskRemainingWork _TimeValue = null;

			// Remaining work of the task. A null or a zero amount leaves the property unset.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJTask.getRemainingWork();
			if (_MPXJTimeValue != null)
			{

									// The unit is only passed on when the amount is non-zero.
									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// Exact comparison, so a very small non-zero amount is still kept.
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskRemainingWork(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned on every call, clearing any earlier value.
			aTask.RemainingWork = _TimeValue;
		}
	}
}
