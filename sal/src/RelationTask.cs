namespace sal
{
    /// <summary>
    /// The task at the other end of a relation.
    /// </summary>
    public class RelationTask
    {
        private Task _Value;

        public RelationTask(Task aValue)
        {
            _Value = aValue;
        }

        public Task Value
        {
            get { return _Value; }
        }
    }
}
