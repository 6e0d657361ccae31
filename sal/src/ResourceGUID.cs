namespace sal
{
    public class ResourceGUID
    {
        private string _Value;

        public ResourceGUID(string aValue)
        {
            _Value = aValue;
        }

        public string Value
        {
            get { return _Value; }
        }
    }
}
