namespace sal
{
    public class TaskBaseline3FinishDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline3FinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
