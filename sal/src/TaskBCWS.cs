namespace sal
{
    public class TaskBCWS : CalculatedField
    {
        private double _Value;

        public TaskBCWS(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
