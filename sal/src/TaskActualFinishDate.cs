namespace sal
{
    public class TaskActualFinishDate : CalculatedField
    {
        private System.DateTime _Value;

        public TaskActualFinishDate(System.DateTime aValue)
        {
            _Value = aValue;
        }

        public System.DateTime Value
        {
            get { return _Value; }
        }
    }
}
