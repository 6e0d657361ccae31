namespace sal
{
    public class ResourceFinishDate3
    {
        private System.DateTime _Value;

        public ResourceFinishDate3(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
