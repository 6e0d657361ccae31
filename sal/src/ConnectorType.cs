/*
 * Empty class with only a parameterless constructor; it carries no state.
 */
namespace sal
{
    public class ConnectorType
    {
        public ConnectorType()
        {
        }
    }
}
