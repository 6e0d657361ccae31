namespace sal
{
    /// <summary>
    /// Immutable holder for a custom field; null is kept as given.
    /// </summary>
    public class TaskCost2 : CustomField
    {
        private double _Value;

        public TaskCost2(double aValue)
        {
            _Value = aValue;
        }

        public double Value
        {
            get { return _Value; }
        }
    }
}
