/*
 * Maps an MPXJ AccrueType to the matching sal fixed cost accrual value by its numeric code: 1
 * gives start, 2 gives end and 3 gives prorated.
 */
using sal;
using net.sf.mpxj;

namespace mpxj
{
    class FixedCostAccrualFactory
    {
        private const int StartValue = 1;
        private const int EndValue = 2;
        private const int ProratedValue = 3;

        public sal.fixedcostaccrual.Enumeration Make(net.sf.mpxj.AccrueType aAccrueType)
        {
            // A null accrue type or a code outside 1 to 3 falls through to return null, so callers
            // must handle a missing accrual.
            if (aAccrueType != null)
            {
                switch (aAccrueType.getValue())
                {
                    case StartValue:
                        {
                            return new sal.fixedcostaccrual.Start();
                        }
                    case EndValue:
                        {
                            return new sal.fixedcostaccrual.End();
                        }
                    case ProratedValue:
                        {
                            return new sal.fixedcostaccrual.Prorated();
                        }
                }
            }
            return null;
        }
    }
}
