/*
 * Builds one sal.Calendar for each base calendar in the MPXJ project file. Each calendar is filled
 * by running the reader's calendar property readers over it. The constructor registers two such
 * readers, one for the name and one for the unique ID. Every call to Read returns a new set, while
 * the property readers are shared across calls.
 */
using System.Collections.Generic;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class CalendarReader
    {
        public
        CalendarReader()
        {
            // The readers are created once here and reused for every calendar in every Read call.
            _PropertyReaders = new Set<CalendarPropertyReader>();

            _PropertyReaders.Add(new NameCalendarPropertyReader());
            _PropertyReaders.Add(new UniqueIDCalendarPropertyReader());
        }

        public Set<sal.Calendar>
        Read(
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject
            )
        {
            Set<sal.Calendar> lCalendars = new Set<sal.Calendar>();

            java.util.List lCalendarList = aMPXJProjectFile.getBaseCalendars();
            int lCount = lCalendarList.size();

            for (int i = 0; i < lCount; ++i)
            {
                ProjectCalendar lMPXJCalendar = (ProjectCalendar) lCalendarList.get(i);
                sal.Calendar lCalendar = new sal.Calendar();
                // Each calendar starts empty, and every registered property reader then fills its
                // own part of it from the matching MPXJ calendar.
                foreach (CalendarPropertyReader lPropertyReader in _PropertyReaders)
                {
                    lPropertyReader.Read(lMPXJCalendar, lCalendar);
                }

                lCalendars.Add(lCalendar);
            }
            return lCalendars;
        }

        private Set<CalendarPropertyReader> _PropertyReaders;
    }
}
