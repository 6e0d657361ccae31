/*
 * Calculate returns a new, empty GASPResult list for any input, and LoadGASPCalculations returns
 * null, so neither method reads or produces calculation data.
 */
namespace SPA.Tools.GASP
{
    // System
    using System.Collections.Generic;

    public class GASPCalculation
    {
        public List<IGASPCalc> LoadGASPCalculations()
        {
            return null;
        }

        public List<GASPResult> Calculate(List<IGASPCalc> calculations)
        {
            List<GASPResult> results = new List<GASPResult>();

            return results;
        }
    }
}
