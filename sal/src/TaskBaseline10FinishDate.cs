namespace sal
{
    public class TaskBaseline10FinishDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline10FinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
