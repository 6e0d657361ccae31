namespace mpxj
{
	/// <summary>
	/// Summary description for WorkVarianceResourcePropertyReader.
	/// </summary>
	class WorkVarianceResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// One factory per reader instance, shared across calls to build time values for the
		/// resource.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public WorkVarianceResourcePropertyReader()
		{
			_Factory = new TimeValueFactory();
		}
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the time value.
		/// </summary>
		/// <param name="aMPXJResource">MPXJ resource instance.</param>
		/// <param name="aResource">Synchronizer.NET resource instance.</param>
		/// <param name="aMPXJProjectFile">MPXJ project file of resource.</param>
		/// <param name="aProject">Parent project.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		public override void Read(
			net.sf.mpxj.Resource aMPXJResource,
			sal.Resource aResource,
			net.sf.mpxj.ProjectFile aMPXJProjectFile,
			sal.Project aProject,
			sal.FinderBag aFinderBag)
		{
			sal.ResourceWorkVariance _TimeValue = null;

			// A work variance can be negative. Only exactly zero is dropped, so a value of -8
			// hours is still kept.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJResource.getWorkVariance();
			if (_MPXJTimeValue != null)
			{

									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// Exact comparison: only a stored amount of exactly 0 leaves the property unset.
				if (_Value != 0)
				{
					_TimeValue = new sal.ResourceWorkVariance(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned even when null, so an earlier variance on the resource is cleared.
			aResource.WorkVariance = _TimeValue;
		}
	}
}
