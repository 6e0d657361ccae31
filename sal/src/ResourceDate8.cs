namespace sal
{
    public class ResourceDate8
    {
        private System.DateTime _Value;

        public ResourceDate8(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
