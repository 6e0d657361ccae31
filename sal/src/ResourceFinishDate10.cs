/*
 * Wraps one DateTime as a resource's FinishDate10 value, set in the constructor and read-only.
 */
using System;

namespace sal
{
    public class ResourceFinishDate10
    {
        private DateTime _Value;

        public ResourceFinishDate10(DateTime aDateTime)
        {
            _Value = aDateTime;
        }

        public DateTime Value
        {
            get { return _Value; }
        }	
    }
}
