namespace sal
{
    public class TaskRemainingCost : CalculatedField
    {
        private double _Value;

        public TaskRemainingCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
