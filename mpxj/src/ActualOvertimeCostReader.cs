/*
 * Copies a task's actual overtime cost from the MPXJ task onto the sal task, wrapping it in
 * TaskActualOvertimeCost only when it is present and nonzero and otherwise assigning null.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class ActualOvertimeCostReader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskActualOvertimeCost fPropertyValue = null;

            java.lang.Number valueNumber = aMPXJTask.getActualOvertimeCost();
            if (valueNumber != null)
            {
                double valueDouble = valueNumber.doubleValue();

                // 0.0 and -0.0 compare equal here and are both dropped, so 125.5 is stored but 0
                // leaves null.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskActualOvertimeCost(valueDouble);
                }
            }

            aTask.ActualOvertimeCost = fPropertyValue;
        }
    }
    }
