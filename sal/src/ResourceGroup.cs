namespace sal
{
    public class ResourceGroup
    {
        private string _Value;

        public ResourceGroup(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
