namespace sal
{
    public class TaskBaseline3Cost : Field
    {
        private double _Value;

        public TaskBaseline3Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
