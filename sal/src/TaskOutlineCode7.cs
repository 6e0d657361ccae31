/*
 * CustomField subclass that keeps the String passed to its constructor without checking it and
 * returns it from the getter-only Value.
 */
using System;

namespace sal
{
    public class TaskOutlineCode7 : CustomField
    {
        private String _Value;

        public TaskOutlineCode7(String aTaskOutlineCode7)
        {
            _Value = aTaskOutlineCode7;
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
