namespace sal.constraint
{
    public class StartNoLaterThan : ConstraintWithDate
    {
        /// <summary>
        /// A fixed label; it overrides the display name from the base class.
        /// </summary>
        public override string DisplayName { get { return "Start No Later Than"; } }
    }
}
