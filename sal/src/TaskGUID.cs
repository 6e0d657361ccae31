/*
 * CalculatedField holding a task's GUID as a string, stored exactly as given.
 */
using System;

namespace sal
{
    public class TaskGUID : CalculatedField
    {
        private string _Value;

        public TaskGUID(String aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
