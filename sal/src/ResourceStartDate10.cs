namespace sal
{
    public class ResourceStartDate10
    {
        private System.DateTime _Value;

        public ResourceStartDate10(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
