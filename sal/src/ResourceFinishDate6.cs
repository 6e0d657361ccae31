namespace sal
{
    public class ResourceFinishDate6
    {
        private System.DateTime _Value;

        public ResourceFinishDate6(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
