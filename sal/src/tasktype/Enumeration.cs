namespace sal.tasktype
{
    /// <summary>
    /// Base type for the tasktype choices; subclasses carry no data, only identity by type.
    /// </summary>
    public class Enumeration : sal.Enumeration
    {
    }
}
