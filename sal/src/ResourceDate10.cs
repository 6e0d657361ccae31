namespace sal
{
    public class ResourceDate10
    {
        private System.DateTime _Value;

        public ResourceDate10(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
