namespace sal
{
    public class TaskBaseline9Duration : Field
    {
        private TimeValue _Value;

        public TaskBaseline9Duration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
