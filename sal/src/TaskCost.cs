namespace sal
{
    public class TaskCost : CalculatedField
    {
        private double _Value;

        public TaskCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
