namespace sal.relationtype
{
    /// <summary>
    /// Base type for the relationtype choices; subclasses carry no data, only identity by type.
    /// </summary>
    public class Enumeration : sal.Enumeration
    {
    }
}
