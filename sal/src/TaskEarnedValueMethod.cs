namespace sal
{
    public class TaskEarnedValueMethod : CalculatedField
    {
        private earnedvaluemethod.Enumeration _Value;

        public TaskEarnedValueMethod(earnedvaluemethod.Enumeration aValue)
        {
            _Value = aValue;
        }

        public earnedvaluemethod.Enumeration Value
        {
            get { return _Value; }
        }
    }
}
