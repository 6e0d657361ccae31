namespace sal
{
    public class ResourceFlag8
    {
        private bool _Value;

        public ResourceFlag8(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
