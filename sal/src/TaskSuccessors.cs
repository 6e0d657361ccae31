namespace sal
{
    public class TaskSuccessors : CalculatedField
    {
        private Set<Relation> _Value;

        public TaskSuccessors(Set<Relation> aValue)
        {
            _Value = aValue;
        }

        public Set<Relation> Value
        {
            get { return _Value; }
        }
    }
}
