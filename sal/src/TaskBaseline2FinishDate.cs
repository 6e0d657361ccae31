namespace sal
{
    public class TaskBaseline2FinishDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline2FinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
