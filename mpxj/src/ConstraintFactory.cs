/*
 * Translates an MPXJ constraint type's integer value into a new sal constraint object. Values 0
 * through 7 map in order from AsSoonAsPossible to FinishNoLaterThan, and any other value returns
 * null.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{

    // method statement added

    internal class ConstraintFactory
    {
        // method statement added

        public
            sal.constraint.Enumeration Make(ConstraintType aConstraintType)
        {

            // Each call builds a fresh instance, so callers never share one object; for example, 4
            // returns a new StartNoEarlierThan.
            switch (aConstraintType.getValue())
            {
                case 0:
                    return new sal.constraint.AsSoonAsPossible();

                case 1:
                    return new sal.constraint.AsLateAsPossible();

                case 2:
                    return new sal.constraint.MustStartOn();

                case 3:
                    return new sal.constraint.MustFinishOn();

                case 4:
                    return new sal.constraint.StartNoEarlierThan();

                case 5:
                    return new sal.constraint.StartNoLaterThan();

                case 6:
                    return new sal.constraint.FinishNoEarlierThan();

                case 7:
                    return new sal.constraint.FinishNoLaterThan();

                // Callers must handle null for values outside 0–7.
                default:
                    return null;
            }

            // switch
        }
    }
}
