namespace sal
{
    public class TaskIsMarked : CalculatedField
    {
        private bool _Value;

        public TaskIsMarked(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
