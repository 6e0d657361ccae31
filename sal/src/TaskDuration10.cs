namespace sal
{
    /// <summary>
    /// Immutable holder for a custom field; null is kept as given.
    /// </summary>
    public class TaskDuration10 : CustomField
    {
        private TimeValue _Value;

        public TaskDuration10(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
