namespace sal
{
    public class TaskBaseline2Cost : Field
    {
        private double _Value;

        public TaskBaseline2Cost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
