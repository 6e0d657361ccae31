namespace sal
{
    public class TaskCreatedDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskCreatedDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
