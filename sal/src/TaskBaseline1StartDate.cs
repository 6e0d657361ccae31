namespace sal
{
    public class TaskBaseline1StartDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline1StartDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
