namespace sal
{
    public class ResourceFlag13
    {
        private bool _Value;

        public ResourceFlag13(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
