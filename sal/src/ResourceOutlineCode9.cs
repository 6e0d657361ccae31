namespace sal
{
    public class ResourceOutlineCode9
    {
        private string _Value;

        public ResourceOutlineCode9(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
