namespace mpxj
{
	/// <summary>
	/// Summary description for BudgetWorkReader.
	/// </summary>
	class BudgetWorkReader : TaskPropertyReader
	{
		/// <summary>
		/// One factory per reader instance, created in the constructor.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public BudgetWorkReader()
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
			// Starts as null and is only replaced when a non-zero amount is found.
			sal.TaskBudgetWork _TimeValue = null;

			net.sf.mpxj.Duration _MPXJTimeValue = null;
			if (_MPXJTimeValue != null)
			{

									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				if (_Value != 0)
				{
					_TimeValue = new sal.TaskBudgetWork(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned on every call, so whatever this reader produces replaces any earlier budget
			// work on the task.
			aTask.BudgetWork = _TimeValue;
		}
	}
}
