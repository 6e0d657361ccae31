namespace sal
{
    public class TaskBaselineCost : Field
    {
        private double _Value;

        public TaskBaselineCost(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
