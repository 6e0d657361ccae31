namespace sal
{
    public class ResourceFlag9
    {
        private bool _Value;

        public ResourceFlag9(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
