namespace sal
{
    public class ResourceFlag14
    {
        private bool _Value;

        public ResourceFlag14(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
