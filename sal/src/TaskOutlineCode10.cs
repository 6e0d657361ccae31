/*
 * CustomField subclass wrapping a String stored as given, so null or empty input is kept and
 * returned by Value.
 */
using System;

namespace sal
{
    public class TaskOutlineCode10 : CustomField
    {
        private String _Value;

        public TaskOutlineCode10(String aTaskOutlineCode10)
        {
            _Value = aTaskOutlineCode10;
        }

        public String Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
