namespace sal
{
    public class ResourceOutlineCode8
    {
        private string _Value;

        public ResourceOutlineCode8(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
