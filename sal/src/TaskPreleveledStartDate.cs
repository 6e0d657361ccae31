namespace sal
{
    public class TaskPreleveledStartDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskPreleveledStartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
