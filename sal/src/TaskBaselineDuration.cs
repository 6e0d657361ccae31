namespace sal
{
    public class TaskBaselineDuration : Field
    {
        private TimeValue _Value;

        public TaskBaselineDuration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
