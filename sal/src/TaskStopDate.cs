namespace sal
{
    public class TaskStopDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskStopDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
