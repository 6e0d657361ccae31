namespace sal
{
    public class TaskActualStartDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskActualStartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
