namespace sal
{
    public class ResourceID
    {
        private int _Value;

        public ResourceID(int aValue)
        {
            _Value = aValue;
        }

        public int Value
        {
            get { return _Value; }
        }
    }
}
