namespace sal.workcontour
{
    /// <summary>
    /// Base type for the workcontour choices; subclasses carry no data, only identity by type.
    /// </summary>
    public class Enumeration : sal.Enumeration
    {
    }
}
