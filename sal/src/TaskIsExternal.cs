namespace sal
{
    public class TaskIsExternal : CalculatedField
    {
        private bool _Value;

        public TaskIsExternal(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
