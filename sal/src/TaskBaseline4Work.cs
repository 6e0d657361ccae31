namespace sal
{
    public class TaskBaseline4Work : Field
    {
        private TimeValue _Value;

        public TaskBaseline4Work(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
