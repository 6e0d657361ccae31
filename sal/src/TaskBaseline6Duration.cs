namespace sal
{
    public class TaskBaseline6Duration : Field
    {
        private TimeValue _Value;

        public TaskBaseline6Duration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
