namespace sal.constraint
{
    public class AsLateAsPossible : Enumeration
    {
        /// <summary>
        /// A fixed label; it overrides the display name from the base class.
        /// </summary>
        public override string DisplayName { get { return "As Late As Possible"; } }
    }
}
