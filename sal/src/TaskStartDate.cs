namespace sal
{
    public class TaskStartDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskStartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
