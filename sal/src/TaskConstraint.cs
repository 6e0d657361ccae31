namespace sal
{
    public class TaskConstraint : CalculatedField
    {
        private constraint.Enumeration _Value;

        public TaskConstraint(constraint.Enumeration aValue)
        {
            _Value = aValue;
        }

        public constraint.Enumeration Value
        {
            get { return _Value; }
        }
    }
}
