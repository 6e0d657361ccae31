namespace sal
{
    public class ResourceOutlineCode6
    {
        private string _Value;

        public ResourceOutlineCode6(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
