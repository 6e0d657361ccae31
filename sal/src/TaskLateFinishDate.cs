namespace sal
{
    public class TaskLateFinishDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskLateFinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
