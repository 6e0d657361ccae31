namespace sal
{
    /// <summary>
    /// Immutable holder for a custom field; null is kept as given.
    /// </summary>
    public class TaskOutlineCode1 : CustomField
    {
        private string _Value;

        public TaskOutlineCode1(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
