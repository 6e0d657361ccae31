/*
 * Maps an MPXJ relation type onto a new instance of the matching sal.relationtype class. It
 * switches on the type's integer value against four named constants, and any unknown value gives
 * null.
 */
using net.sf.mpxj;

using sal;
using sal.relationtype;

namespace mpxj
{
    internal class RelationTypeFactory
    {
        public sal.relationtype.Enumeration
        Make(net.sf.mpxj.RelationType aRelationType)
        {
            // Each call returns a fresh object. For example, value 1 (FINISH_START) yields a new
            // FinishToStart, and value 3 (START_START) a new StartToStart.
            switch (aRelationType.getValue())
            {
                case FINISH_FINISH:
                {
                    return new FinishToFinish();
                }
                case FINISH_START:
                {
                    return new FinishToStart();
                }
                case START_FINISH:
                {
                    return new StartToFinish();
                }
                case START_START:
                {
                    return new StartToStart();
                }

                // Values other than 0 to 3 produce null rather than an exception, so callers
                // receive no relation type for them.
                default:
                {
                    return null;
                }
            }
        }

        private const int FINISH_FINISH = 0;
        private const int FINISH_START = 1;
        private const int START_FINISH = 2;
        private const int START_START = 3;
    }
}
