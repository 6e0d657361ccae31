namespace sal
{
    public class TaskLevelAssignments : CalculatedField
    {
        private bool _Value;

        public TaskLevelAssignments(bool aValue)
        {
            _Value = aValue;
        }

        public bool Value
        {
            get { return _Value; }
        }
    }
}
