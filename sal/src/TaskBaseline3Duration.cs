namespace sal
{
    public class TaskBaseline3Duration : Field
    {
        private TimeValue _Value;

        public TaskBaseline3Duration(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
