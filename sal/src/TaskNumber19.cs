/*
 * CustomField subclass holding a Double from the constructor and exposing it through Value, which
 * cannot be assigned.
 */
using System;

namespace sal
{
    public class TaskNumber19 : CustomField
    {
        private Double _Value;

        public TaskNumber19(Double aTaskNumber19)
        {
            _Value = aTaskNumber19;
        }

        public Double Value
        {
            get
            {
                return _Value;
            }
        }
    }
}
