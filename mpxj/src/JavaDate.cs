/*
 * Converts a java.util.Date into a System.DateTime once, at construction, and exposes the result
 * through Value. It reads year, month, day, hour, minute, second and millisecond from a
 * GregorianCalendar and rebuilds the same wall-clock time as a .NET DateTime. The readers here
 * only construct it after checking that the date is not null.
 */
using System;

namespace mpxj
{
    internal class JavaDate
    {
        public
        JavaDate(java.util.Date aJavaDate)
        {
            // The no-argument GregorianCalendar uses the JVM's default time zone. The fields read
            // below are therefore local wall-clock values, and the resulting DateTime has an
            // unspecified kind.
            java.util.GregorianCalendar lJavaCalendar = new java.util.GregorianCalendar();
            lJavaCalendar.setTime(aJavaDate);

            int lYear = lJavaCalendar.get(java.util.Calendar.YEAR);
            // Java months start at 0 and .NET months at 1. For example, a March date reports 2
            // here and becomes 3.
            int lMonth = lJavaCalendar.get(java.util.Calendar.MONTH) + 1;
            int lDayOfMonth = lJavaCalendar.get(java.util.Calendar.DAY_OF_MONTH);
            int lHour = lJavaCalendar.get(java.util.Calendar.HOUR_OF_DAY);
            int lMinute = lJavaCalendar.get(java.util.Calendar.MINUTE);
            int lSecond = lJavaCalendar.get(java.util.Calendar.SECOND);
            int lMillisecond = lJavaCalendar.get(java.util.Calendar.MILLISECOND);

            // Milliseconds are carried over, so 10:15:30.250 stays 10:15:30.250. A year outside 1
            // to 9999 makes this constructor throw ArgumentOutOfRangeException.
            _Value = new System.DateTime(
                                            lYear,
                                            lMonth,
                                            lDayOfMonth,
                                            lHour,
                                            lMinute,
                                            lSecond,
                                            lMillisecond
                                        );
        }

        public DateTime Value
        {
            get
            {
                return _Value;
            }
        }

        private System.DateTime _Value;
    }
}
