/*
 * Pairs an overtime ResourceRate with the TimeValue held as its Format. Both come from the
 * constructor and can be swapped later through the setters.
 */
namespace sal
{
    public class CostRateOvertimeRate
    {
        private ResourceRate _Rate;
        private TimeValue _Format;

        public CostRateOvertimeRate(ResourceRate aResourceRate, TimeValue aFormat)
        {
            _Rate = aResourceRate;
            _Format = aFormat;
        }

        public ResourceRate Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }

        public TimeValue Format
        {
            get { return _Format; }
            set { _Format = value; }
        }
    }
}
