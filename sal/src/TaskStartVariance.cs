namespace sal
{
    public class TaskStartVariance : CalculatedField
    {
        private TimeValue _Value;

        public TaskStartVariance(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
