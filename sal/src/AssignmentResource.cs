namespace sal
{
    public class AssignmentResource
    {
        private Resource _Value;

        public AssignmentResource(Resource aValue)
        {
            _Value = aValue;
        }

        public Resource Value
        {
            get { return _Value; }
        }
    }
}
