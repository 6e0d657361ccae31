namespace sal
{
    public class TaskPreleveledFinishDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskPreleveledFinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
