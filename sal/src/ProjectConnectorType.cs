/*
 * Wraps one ConnectorType for the project, fixed in the constructor and read through Value.
 */
namespace sal
{
    public class ProjectConnectorType
    {
        private ConnectorType _Value;

        public ProjectConnectorType(ConnectorType aConnectorType)
        {
            _Value = aConnectorType;
        }

        public ConnectorType Value
        {
            get { return _Value; }
        }
    }
}
