namespace sal
{
    public class ResourceCode
    {
        private string _Value;

        public ResourceCode(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
