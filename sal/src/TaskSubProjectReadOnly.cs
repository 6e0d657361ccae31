namespace sal
{
    public class TaskSubProjectReadOnly : CalculatedField
    {
        private bool _Value;

        public TaskSubProjectReadOnly(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
