namespace sal
{
    public class ResourceDate9
    {
        private System.DateTime _Value;

        public ResourceDate9(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
