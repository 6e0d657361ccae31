namespace sal
{
    public class ResourceFlag15
    {
        private bool _Value;

        public ResourceFlag15(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
