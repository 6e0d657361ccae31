/*
 * Maps an MPXJ TaskType to a sal task type by its numeric code: 0 gives fixed units, 1 fixed
 * duration and 2 fixed work; any other code gives null.
 */
using sal;

namespace mpxj
{
	class TaskTypeFactory
	{
        private const int FixedUnitsValue = 0;
        private const int FixedDurationValue = 1;
        private const int FixedWorkValue = 2;

        public sal.tasktype.Enumeration Make(net.sf.mpxj.TaskType aTaskType)
        {
            // There is no null check here, so aTaskType must not be null.
            switch (aTaskType.getValue())
            {
                case FixedUnitsValue:
                    {
                        return new sal.tasktype.FixedUnits();
                    }
                case FixedDurationValue:
                    {
                        return new sal.tasktype.FixedDuration();
                    }
                case FixedWorkValue:
                    {
                        return new sal.tasktype.FixedWork();
                    }
            }
            return null;
		}
	}
}
