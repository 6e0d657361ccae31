namespace sal
{
    public class TaskBudgetWork : CalculatedField
    {
        private TimeValue _Value;

        public TaskBudgetWork(TimeValue aValue)
        {
            _Value = aValue;
        }

        public TimeValue Value
        {
            get { return _Value; }
        }
    }
}
