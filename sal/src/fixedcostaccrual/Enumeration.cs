namespace sal.fixedcostaccrual
{
    /// <summary>
    /// Base type for the fixedcostaccrual choices; subclasses carry no data, only identity by type.
    /// </summary>
    public class Enumeration : sal.Enumeration
    {
    }
}
