namespace mpxj
{
	class UniqueIDCalendarPropertyReader : CalendarPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read the calendar UniqueID value.
		/// </summary>
		/// <param name="aMPXJCalendar">MPXJ calendar instance.</param>
		/// <param name="aCalendar">Synchronizer.NET calendar instance.</param>
		// --------------------------------------------------------------------
		public override void Read(net.sf.mpxj.ProjectCalendar aMPXJCalendar, sal.Calendar aCalendar)
		{
			sal.CalendarUniqueID _TimeValue = null;

			// A boxed Java Integer that may be null.
			java.lang.Integer _MPXJUniqueID = aMPXJCalendar.getUniqueID();
			if (_MPXJUniqueID != null)
			{
				// Any non-null ID is kept, including 0. Only a missing ID leaves the property
				// unset.
				_TimeValue = new sal.CalendarUniqueID(_MPXJUniqueID.intValue());
			}

			// Assigned on every call.
			aCalendar.UniqueID = _TimeValue;
		}
	}
}
