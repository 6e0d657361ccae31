/*
 * CustomField subclass storing a String from the constructor as is. Nothing in the class changes
 * it afterwards.
 */
using System;

namespace sal
{
     public class TaskOutlineCode9 : CustomField
    {
        private String _Value;

        public TaskOutlineCode9(String aTaskOutlineCode9)
        {
            _Value = aTaskOutlineCode9;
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
