namespace sal
{
    public class TaskACWP : CalculatedField
    {
        private double _Value;

        public TaskACWP(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
