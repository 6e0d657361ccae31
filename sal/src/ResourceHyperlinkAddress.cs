namespace sal
{
    public class ResourceHyperlinkAddress
    {
        private string _Value;

        public ResourceHyperlinkAddress(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
