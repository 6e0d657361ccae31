namespace sal
{
    public class TaskUniqueID : CalculatedField
    {
        private int _Value;

        public TaskUniqueID(int aValue)
        {
            _Value = aValue;
        }

        public int Value
        {
            get { return _Value; }
        }
    }
}
