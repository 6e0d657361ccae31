/*
 * Adds no members to ConnectorType, so it behaves as its base type.
 */
namespace mpxj
{
    using sal;
    
    
    public class MPXJConnectorType : ConnectorType
    {
    }
}
