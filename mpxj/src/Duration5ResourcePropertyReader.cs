namespace mpxj
{
	/// <summary>
	/// Summary description for Duration5ResourcePropertyReader.
	/// </summary>
	class Duration5ResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// One factory per reader instance, reused on every call to convert an amount and unit into
		/// a time value.
		/// </summary>
		private TimeValueFactory _Factory;
		// --------------------------------------------------------------
		/// <summary>
		/// Constructor.
		/// </summary>
		public Duration5ResourcePropertyReader()
		{
			_Factory = new TimeValueFactory();
		}
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the time value.
		/// </summary>
		/// <param name="aMPXJResource">MPXJ resource instance.</param>
		/// <param name="aResource">Synchronizer.NET resource instance.</param>
		/// <param name="aMPXJProjectFile">Parent project file.</param>
		/// <param name="aProject">Parent project.</param>
		/// <param name="aFinderBag">Finder bag.</param>
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, 
			net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceDuration5 _TimeValue = null;

			// Reads the custom duration at index 5 of the resource.
			net.sf.mpxj.Duration _MPXJTimeValue = aMPXJResource.getDuration(5);
			if (_MPXJTimeValue != null)
			{

									// The unit is fetched before the zero test, but it is only
									// passed on when the amount is non-zero.
									net.sf.mpxj.TimeUnit _Unit = _MPXJTimeValue.getUnits();

				double _Value = _MPXJTimeValue.getDuration();
				// A zero amount counts as empty, so 0 in any unit gives null.
				if (_Value != 0)
				{
					_TimeValue = new sal.ResourceDuration5(_Factory.Make(_Value, _Unit));
				}
			}

			// Assigned even when null, so an earlier duration is cleared.
			aResource.Duration5 = _TimeValue;
		}
	}
}
