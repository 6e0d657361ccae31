namespace sal
{
    public class ResourceFlag17
    {
        private bool _Value;

        public ResourceFlag17(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
