namespace sal
{
    public class TaskOvertimeCost : CalculatedField
    {
        private double _Value;

        public TaskOvertimeCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
