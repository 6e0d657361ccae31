namespace sal.constraint
{
    public class FinishNoEarlierThan : ConstraintWithDate
    {
        /// <summary>
        /// A fixed label; it overrides the display name from the base class.
        /// </summary>
        public override string DisplayName { get { return "Finish No Earlier Than"; } }
    }
}
