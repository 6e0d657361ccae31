namespace mpxj
{
	//
	// Abstract base for calendar properties.
	//
	abstract class CalendarPropertyReader
	{
		// --------------------------------------------------------------------
		/// <summary>
		/// Read a property
		/// </summary>
		/// <param name="aMPXJCalendar">MXPJ calendar object</param>
		/// <param name="aCalendar">The calendar we want to write into.</param>
		// --------------------------------------------------------------------
		public abstract void Read(net.sf.mpxj.ProjectCalendar aMPXJCalendar, sal.Calendar aCalendar);
	}
}
