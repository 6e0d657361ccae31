namespace sal
{
    public class ResourceOutlineCode7
    {
        private string _Value;

        public ResourceOutlineCode7(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
