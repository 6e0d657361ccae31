namespace sal
{
    public class TaskActualOvertimeWork : CalculatedField
    {
        private TimeValue _Value;

        public TaskActualOvertimeWork(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
