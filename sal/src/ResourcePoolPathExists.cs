namespace sal
{
    public class ResourcePoolPathExists
    {
        private bool _Value;

        public ResourcePoolPathExists(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
