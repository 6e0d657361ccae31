/*
 * Maps an MPXJ work contour to the matching sal work contour object by its integer value. Values 0
 * through 8 each map to one sal type.
 */
using net.sf.mpxj;

namespace mpxj
{
    class WorkContourFactory
    {
        public sal.workcontour.Enumeration Make(WorkContour aWorkContour)
        {
            // For example, a contour whose value is 6 yields a new sal Bell object.
            switch (aWorkContour.getValue())
            {
                case 0: return new sal.workcontour.Flat();
                case 1: return new sal.workcontour.BackLoaded();
                case 2: return new sal.workcontour.FrontLoaded();
                case 3: return new sal.workcontour.DoublePeak();
                case 4: return new sal.workcontour.EarlyPeak();
                case 5: return new sal.workcontour.LatePeak();
                case 6: return new sal.workcontour.Bell();
                case 7: return new sal.workcontour.Turtle();
                case 8: return new sal.workcontour.Contoured();            

                // Any value outside 0 through 8 returns null, so callers must handle a null
                // result.
                default:return null;
            }
        }
    }
}
