namespace sal
{
    public class TaskBaseline10StartDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline10StartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
