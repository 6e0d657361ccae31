/*
 * Constraint that only overrides DisplayName with fixed text and inherits everything else from
 * ConstraintWithDate.
 */
namespace sal.constraint
{
    public class StartNoEarlierThan : ConstraintWithDate
    {
        public override string DisplayName
        {
            get { return "Start No Earlier Than"; }
        }
    }
}
