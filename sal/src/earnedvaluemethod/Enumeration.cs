namespace sal.earnedvaluemethod
{
    /// <summary>
    /// Base type for the earnedvaluemethod choices; subclasses carry no data, only identity by type.
    /// </summary>
    public class Enumeration : sal.Enumeration
    {
    }
}
