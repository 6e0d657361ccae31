/*
 * CustomField subclass holding one String fixed at construction. Value returns that same reference
 * and has no setter.
 */
using System;

namespace sal
{
    public class TaskOutlineCode8 : CustomField
    {
        private String _Value;

        public TaskOutlineCode8(String aTaskOutlineCode8)
        {
            _Value = aTaskOutlineCode8;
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
