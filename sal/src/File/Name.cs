namespace sal.File
{
    /// <summary>
    /// Immutable wrapper for a file name without its extension; the text is stored without checks.
    /// </summary>
    public class Name
    {
        private string _Value;

        public Name(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
