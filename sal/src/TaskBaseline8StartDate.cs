namespace sal
{
    public class TaskBaseline8StartDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline8StartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
