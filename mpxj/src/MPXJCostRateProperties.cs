namespace mpxj
{
    /// <summary>
    /// This class lists cost rate properties that the MPXJ ProjectReader can supply.
    /// </summary>
    internal class MPXJCostRateProperties : sal.CostRateProperties
    {

        /// <summary>
        /// Constructor.
        /// </summary>
        public MPXJCostRateProperties()
            : base()
        {
            // Only the four cost rate properties added here are listed as supplied by this reader.
            Types.Add(typeof(sal.CostRateStandardRate));
            Types.Add(typeof(sal.CostRateOvertimeRate));
            Types.Add(typeof(sal.CostRateCostPerUse));
            Types.Add(typeof(sal.CostRateExpirationDate));
        }

    }

}
