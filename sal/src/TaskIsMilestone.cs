namespace sal
{
    public class TaskIsMilestone : CalculatedField
    {
        private bool _Value;

        public TaskIsMilestone(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
