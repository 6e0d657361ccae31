namespace sal
{
    public class TaskBaseline4FinishDate : Field
    {
        private System.DateTime _Value;

        public TaskBaseline4FinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
