/*
 * Mutable holder pairing a CalendarName with a CalendarUniqueID. The parameterless constructor
 * leaves both null until a caller assigns them through the setters.
 */
namespace sal
{
    public class Calendar
    {
        private CalendarName _Name;
        private CalendarUniqueID _UniqueID;

        public Calendar()
        {
        }

        public CalendarName Name
        {
            get
            {
                return _Name;
            }
            set
            {
                _Name = value;
            }
        }

        public CalendarUniqueID UniqueID
        {
            get
            {
                return _UniqueID;
            }
            set
            {
                _UniqueID = value;
            }
        }
    }
}
