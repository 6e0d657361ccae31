namespace sal
{
    public class TaskPriority : CalculatedField
    {
        private int _Value;

        public TaskPriority(int aValue)
        {
            _Value = aValue;
        }

        public int Value
        {
            get { return _Value; }
        }
    }
}
