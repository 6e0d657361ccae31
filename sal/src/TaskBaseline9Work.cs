namespace sal
{
    public class TaskBaseline9Work : Field
    {
        private TimeValue _Value;

        public TaskBaseline9Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
