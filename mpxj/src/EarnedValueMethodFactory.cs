/*
 * Maps an MPXJ earned value method to the matching sal enumeration object by its integer value.
 */
using net.sf.mpxj;

namespace mpxj
{
    class EarnedValueMethodFactory
    {
        public sal.earnedvaluemethod.Enumeration Make(EarnedValueMethod aEarnedValueMethod)
        {
            switch (aEarnedValueMethod.getValue())
            {
                case 0: return new sal.earnedvaluemethod.PercentComplete();
                case 1: return new sal.earnedvaluemethod.PhysicalPercentComplete();
                            
                // Any value other than 0 or 1 returns null, so callers must handle a null result.
                default:return null;
            }
        }
    }
}
