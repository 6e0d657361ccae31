namespace sal
{
    public class ResourceFinishDate4
    {
        private System.DateTime _Value;

        public ResourceFinishDate4(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
