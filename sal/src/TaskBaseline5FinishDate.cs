namespace sal
{
    public class TaskBaseline5FinishDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline5FinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
