namespace sal
{
    /// <summary>
    /// The dated constraint under the name some constraints use; it is the constraint namespace's
    /// ConstraintWithDate, so every dated constraint passes the same test.
    /// </summary>
    public class ConstraintWithDate : sal.constraint.ConstraintWithDate
    {
    }
}
