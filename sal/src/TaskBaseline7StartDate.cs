namespace sal
{
    public class TaskBaseline7StartDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline7StartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
