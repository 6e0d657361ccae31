namespace sal
{
    /// <summary>
    /// Immutable holder for a custom field; null is kept as given.
    /// </summary>
    public class TaskFlag1 : CustomField
    {
        private bool _Value;

        public TaskFlag1(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
