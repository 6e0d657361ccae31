namespace sal.workcontour
{
    /// <summary>
    /// Work contour marker subclass; its meaning is its type alone.
    /// </summary>
    public class EarlyPeak : Enumeration
    {
    }
}
