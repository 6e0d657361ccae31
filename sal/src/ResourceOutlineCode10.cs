namespace sal
{
    public class ResourceOutlineCode10
    {
        private string _Value;

        public ResourceOutlineCode10(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
