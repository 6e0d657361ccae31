namespace sal
{
    public class TaskBaseline10Cost : Field
    {
        private double _Value;

        public TaskBaseline10Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
