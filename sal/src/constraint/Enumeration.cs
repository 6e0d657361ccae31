namespace sal.constraint
{
    /// <summary>
    /// Base type for the constraint choices; subclasses carry no data, only identity by type.
    /// </summary>
    public class Enumeration : sal.Enumeration
    {
    }
}
