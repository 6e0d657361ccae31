/*
 * Copies an MPXJ calendar's name onto the sal calendar, leaving the default when the name is null
 * or empty.
 */
namespace mpxj
{
    using net.sf.mpxj;
    using sal;
    
    
    internal class NameCalendarPropertyReader : CalendarPropertyReader
    {
        
        public override void Read(ProjectCalendar aMPXJCalendar, global::sal.Calendar aCalendar)
        {
            sal.CalendarName value = default(sal.CalendarName);
            string name = aMPXJCalendar.getName();
            // Testing against empty before testing for null causes no error, because string
            // inequality accepts null.
            if (((name != string.Empty) 
                        && (name != null)))
            {
                value = new sal.CalendarName(name);
            }
            aCalendar.Name = value;
        }
    }
}
