/*
 * Copies custom cost field 2 from the MPXJ task onto the sal task as TaskCost2, and assigns null
 * when MPXJ has no value or the value is zero.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Cost2Reader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskCost2 fPropertyValue = null;

            java.lang.Number valueNumber = aMPXJTask.getCost(2);
            if (valueNumber != null)
            {
                double valueDouble = valueNumber.doubleValue();

                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskCost2(valueDouble);
                }
            }

            // Assigned even when null, so whatever the sal task held is replaced.
            aTask.Cost2 = fPropertyValue;
        }
    }
}
