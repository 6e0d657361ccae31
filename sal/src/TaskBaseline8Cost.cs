namespace sal
{
    public class TaskBaseline8Cost : Field
    {
        private double _Value;

        public TaskBaseline8Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
