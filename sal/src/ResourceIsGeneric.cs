namespace sal
{
    public class ResourceIsGeneric
    {
        private bool _Value;

        public ResourceIsGeneric(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
