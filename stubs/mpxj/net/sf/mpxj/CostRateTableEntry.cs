// Stand-in for MPXJ's CostRateTableEntry: the rates in force up to an end date.
namespace net.sf.mpxj
{
    public sealed class CostRateTableEntry : java.lang.Object
    {
        private readonly Rate m_standardRate;
        private readonly TimeUnit m_standardRateFormat;
        private readonly Rate m_overtimeRate;
        private readonly TimeUnit m_overtimeRateFormat;
        private readonly java.lang.Number m_costPerUse;
        private readonly java.util.Date m_endDate;

        public CostRateTableEntry(Rate standardRate, TimeUnit standardRateFormat, Rate overtimeRate, TimeUnit overtimeRateFormat, java.lang.Number costPerUse, java.util.Date endDate)
        {
            m_standardRate = standardRate;
            m_standardRateFormat = standardRateFormat;
            m_overtimeRate = overtimeRate;
            m_overtimeRateFormat = overtimeRateFormat;
            m_costPerUse = costPerUse;
            m_endDate = endDate;
        }

        public Rate getStandardRate()
        {
            return m_standardRate;
        }

        public TimeUnit getStandardRateFormat()
        {
            return m_standardRateFormat;
        }

        public Rate getOvertimeRate()
        {
            return m_overtimeRate;
        }

        public TimeUnit getOvertimeRateFormat()
        {
            return m_overtimeRateFormat;
        }

        public java.lang.Number getCostPerUse()
        {
            return m_costPerUse;
        }

        public java.util.Date getEndDate()
        {
            return m_endDate;
        }
    }
}
