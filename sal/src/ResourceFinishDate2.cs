namespace sal
{
    public class ResourceFinishDate2
    {
        private System.DateTime _Value;

        public ResourceFinishDate2(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
