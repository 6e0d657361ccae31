namespace mpxj
{
	/// <summary>
	/// Summary description for BaseCalendarResourcePropertyReader.
	/// </summary>
	class BaseCalendarResourcePropertyReader : ResourcePropertyReader
	{
		/// <summary>
		/// Read.
		/// </summary>
		/// <param name="aMPXJResource">MPXJ resource instance.</param>
		/// <param name="aResource">Synchronizer.NET resource instance.</param>
		/// <param name="aMPXJProjectFile">Parent project file of aMPXJResource(needed for calendar).</param>
		/// <param name="aProject">Parent project of aMPXJResource/aResource.</param>
		/// <param name="aFinderBag">Pool of finders.</param>
		public override void Read(net.sf.mpxj.Resource aMPXJResource, sal.Resource aResource, 
			net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
		{
			sal.ResourceCalendar _Calendar = null;

			// The base calendar is given by name, not by reference, so it is resolved through the
			// calendar finder.
			string _MPXJCalendarName = aMPXJResource.getBaseCalendar();
			if (_MPXJCalendarName != null && _MPXJCalendarName != string.Empty)
			{
				sal.CalendarName _CalendarName = new sal.CalendarName(_MPXJCalendarName);
				// The calendar finder must already hold the project calendars, so calendars have
				// to be read before resources.
				_Calendar = new sal.ResourceCalendar(aFinderBag.CalendarFinder.Find(_CalendarName));
			}

			// Assigned even when null, so a resource without a base calendar clears an earlier
			// one.
			aResource.BaseCalendar = _Calendar;
		}
	}
}
