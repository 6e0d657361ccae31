namespace sal
{
    public class ResourceNotes
    {
        private RichText _Value;

        public ResourceNotes(RichText aValue)
        {
            _Value = aValue;
        }

        public RichText Value
        {
            get { return _Value; }
        }
    }
}
