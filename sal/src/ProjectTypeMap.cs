namespace sal
{
    /// <summary>
    /// The type map of the connector a project was read through; null when none is registered.
    /// </summary>
    public class ProjectTypeMap
    {
        private TypeMap _Value;

        public ProjectTypeMap(TypeMap aValue)
        {
            _Value = aValue;
        }

        public TypeMap Value
        {
            get { return _Value; }
        }
    }
}
