namespace sal
{
    /// <summary>
    /// Immutable holder for a custom field; null is kept as given.
    /// </summary>
    public class TaskFinishDate6 : CustomField
    {
        private System.DateTime _Value;

        public TaskFinishDate6(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
