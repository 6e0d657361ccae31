namespace sal
{
    public class ResourceFinishDate5
    {
        private System.DateTime _Value;

        public ResourceFinishDate5(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
