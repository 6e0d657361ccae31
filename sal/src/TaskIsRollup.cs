namespace sal
{
    public class TaskIsRollup : CalculatedField
    {
        private bool _Value;

        public TaskIsRollup(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
