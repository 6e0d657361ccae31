namespace sal
{
    public class TaskEarlyStartDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskEarlyStartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
