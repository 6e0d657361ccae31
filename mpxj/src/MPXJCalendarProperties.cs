/*
 * Extends the base calendar property set by adding the CalendarName and CalendarUniqueID types to
 * base.Types after the base constructor has run.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal
    class MPXJCalendarProperties : sal.CalendarProperties
    {

        public
            MPXJCalendarProperties() : base()
        {
            // base

            base.Types.Add(typeof(sal.CalendarName));
            base.Types.Add(typeof(sal.CalendarUniqueID));
        }
    }
}
