namespace sal
{
    public class TaskParent : CalculatedField
    {
        private Task _Value;

        public TaskParent(Task aValue)
        {
            _Value = aValue;
        }

        public Task Value
        {
            get { return _Value; }
        }
    }
}
