namespace sal.tasktype
{
    public class FixedWork : Enumeration
    {
        /// <summary>
        /// A fixed label; it overrides the display name from the base class.
        /// </summary>
        public override string DisplayName { get { return "Fixed Work"; } }
    }
}
