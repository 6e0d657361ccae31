/*
 * Groups the four parts of one cost rate: expiration date, standard rate, overtime rate and cost
 * per use. Each is a separate wrapper object that is set and read independently.
 */
namespace sal
{
    public class CostRate
    {
        private CostRateExpirationDate _ExpirationDate;
        private CostRateStandardRate _StandardRate;
        private CostRateOvertimeRate _OvertimeRate;
        private CostRateCostPerUse _CostPerUse;

        /// <summary>
        /// All four parts start null, so readers must allow for any of them being unset.
        /// </summary>
        public CostRate()
        {
        }

        public CostRateExpirationDate ExpirationDate
        {
            get { return _ExpirationDate; }
            set { _ExpirationDate = value; }
        }

        public CostRateStandardRate StandardRate
        {
            get { return _StandardRate; }
            set { _StandardRate = value; }
        }

        public CostRateOvertimeRate OvertimeRate
        {
            get { return _OvertimeRate; }
            set { _OvertimeRate = value; }
        }

        public CostRateCostPerUse CostPerUse
        {
            get { return _CostPerUse; }
            set { _CostPerUse = value; }
        }
    }
}
