namespace sal
{
    public class TaskBaseline7Cost : Field
    {
        private double _Value;

        public TaskBaseline7Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
