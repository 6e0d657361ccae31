namespace sal
{
    public class ResourceStartDate8
    {
        private System.DateTime _Value;

        public ResourceStartDate8(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
