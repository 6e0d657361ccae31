namespace sal.earnedvaluemethod
{
    public class PercentComplete : Enumeration
    {
        /// <summary>
        /// A fixed label; it overrides the display name from the base class.
        /// </summary>
        public override string DisplayName { get { return "Percent Complete"; } }
    }
}
