namespace sal
{
    public class ResourceStartDate9
    {
        private System.DateTime _Value;

        public ResourceStartDate9(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
