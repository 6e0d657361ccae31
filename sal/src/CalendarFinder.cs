/*
 * Looks up calendars by integer unique ID or by name through two dictionaries. Add must register a
 * calendar before either Find overload can return it.
 */
using System.Collections.Generic;

namespace sal
{
    public class CalendarFinder
    {
        Dictionary<int, Calendar> _CalendarByUniqueID = null;
        Dictionary<string, Calendar> _CalendarByName = null;

        public CalendarFinder()
        {
            _CalendarByUniqueID = new Dictionary<int, Calendar>();
            _CalendarByName = new Dictionary<string, Calendar>();
        }

        public void Add(Calendar aCalendar)
        {
            // Dictionary.Add throws on a key already present, so a repeated ID or name is
            // rejected.
            _CalendarByUniqueID.Add(aCalendar.UniqueID.Value, aCalendar);
            _CalendarByName.Add(aCalendar.Name.Value, aCalendar);
        }

        public Calendar Find(CalendarUniqueID aUniqueID)
        {
            Calendar ret = null;
            // On a miss TryGetValue leaves ret null, so Find returns null instead of throwing.
            _CalendarByUniqueID.TryGetValue(aUniqueID.Value, out ret);
            return ret;
        }

        public Calendar Find(CalendarName aName)
        {
            Calendar ret = null;
            _CalendarByName.TryGetValue(aName.Value, out ret);
            return ret;
        }
    }
}
