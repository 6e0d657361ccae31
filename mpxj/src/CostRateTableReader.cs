/*
 * Builds a set of five sal cost rate tables for a resource, one for each MPXJ cost rate table
 * index 0 to 4. Each MPXJ entry becomes a sal CostRate holding its standard and overtime rates,
 * their formats, its end date and its per-use cost. Units and formats go through the shared
 * TimeValueFactory with an amount of 0, so the factory call supplies only the unit while the rate
 * amount is held by the ResourceRate.
 */
using net.sf.mpxj;
using sal;

namespace mpxj
{
    class CostRateTableReader
    {
        private TimeValueFactory _Factory = null;

        public CostRateTableReader()
            : base()
        {
            _Factory = new TimeValueFactory();
        }

        public sal.Set<sal.CostRateTable> Read(
            net.sf.mpxj.Resource aMPXJResource,
            sal.Resource aResource,
            ProjectFile aMPXJProjectFile,
            sal.Project aProject,
            sal.FinderBag aFinderBag)
        {
            sal.Set<sal.CostRateTable> sAL_CostRateTables = new sal.Set<sal.CostRateTable>();
            // A table is added for each of the five indices even when MPXJ returns null, so the
            // result has five entries whose positions match the MPXJ indices; a missing MPXJ table
            // leaves its sal table empty.
            for (int i = 0; i < 5; i++)
            {
                sal.CostRateTable sAL_CostRateTable = new sal.CostRateTable();
                // Added before its rates are filled, and the loop below appends to this same
                // object.
                sAL_CostRateTables.Add(sAL_CostRateTable);
                net.sf.mpxj.CostRateTable mPXJ_CostRateTable = aMPXJResource.getCostRateTable(i);
                if (mPXJ_CostRateTable != null)
                {
                    // Entries are copied in MPXJ order, so the sal Rates list keeps their
                    // sequence.
                    for (int j = 0; j < mPXJ_CostRateTable.size(); j++)
                    {
                        net.sf.mpxj.CostRateTableEntry mPXJ_CostRate = (net.sf.mpxj.CostRateTableEntry)mPXJ_CostRateTable.get(j);
                        sal.CostRate sAL_CostRate = new sal.CostRate();

                        double mPXJ_StandardRateAmount = mPXJ_CostRate.getStandardRate().getAmount();
                        net.sf.mpxj.TimeUnit mPXJ_StandardRateUnits = mPXJ_CostRate.getStandardRate().getUnits();
                        // The 0 passed here means only the unit matters; an MPXJ rate of 50 per
                        // hour becomes ResourceRate(50, the factory's value for 0 hours).
                        sal.TimeValue sAL_StandardRateUnits = _Factory.Make(0, mPXJ_StandardRateUnits);
                        sal.ResourceRate sAL_StandardRate = new sal.ResourceRate(
                            mPXJ_StandardRateAmount,
                            sAL_StandardRateUnits);

                        // The format is read separately from the rate's own units and is kept
                        // beside the rate in CostRateStandardRate.
                        net.sf.mpxj.TimeUnit mPXJ_StandardRateFormat = mPXJ_CostRate.getStandardRateFormat();
                        sal.TimeValue sAL_StandardRateFormat = _Factory.Make(0, mPXJ_StandardRateFormat);

                        double mPXJ_OvertimeRateAmount = mPXJ_CostRate.getOvertimeRate().getAmount();
                        net.sf.mpxj.TimeUnit mPXJ_OvertimeRateUnits = mPXJ_CostRate.getOvertimeRate().getUnits();
                        sal.TimeValue sAL_OvertimeRateUnits = _Factory.Make(0, mPXJ_OvertimeRateUnits);
                        sal.ResourceRate sAL_OvertimeRate = new sal.ResourceRate(
                            mPXJ_OvertimeRateAmount,
                            sAL_OvertimeRateUnits);

                        net.sf.mpxj.TimeUnit mPXJ_OvertimeRateFormat = mPXJ_CostRate.getOvertimeRateFormat();
                        sal.TimeValue sAL_OvertimeRateFormat = _Factory.Make(0, mPXJ_OvertimeRateFormat);

                        // The entry's end date is passed through JavaDate and becomes the sal
                        // expiration date.
                        sAL_CostRate.ExpirationDate = new sal.CostRateExpirationDate(new JavaDate(mPXJ_CostRate.getEndDate()).Value);
                        sAL_CostRate.StandardRate = new sal.CostRateStandardRate(sAL_StandardRate, sAL_StandardRateFormat);
                        sAL_CostRate.OvertimeRate = new sal.CostRateOvertimeRate(sAL_OvertimeRate, sAL_OvertimeRateFormat);
                        sAL_CostRate.CostPerUse = new sal.CostRateCostPerUse(mPXJ_CostRate.getCostPerUse().doubleValue());

                        sAL_CostRateTable.Rates.Add(sAL_CostRate);
                    }
                }
            }
            return sAL_CostRateTables;
        }
    }
}
