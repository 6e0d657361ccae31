namespace sal
{
    public class TaskPercentWorkComplete : CalculatedField
    {
        private double _Value;

        public TaskPercentWorkComplete(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
