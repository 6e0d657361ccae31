/*
 * Copies a task's cost variance into TaskCostVariance after converting the java.lang.Number to
 * double. A null or zero variance leaves the property null.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class CostVarianceReader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskCostVariance fPropertyValue = null;

            java.lang.Number valueNumber = aMPXJTask.getCostVariance();
            if (valueNumber != null)
            {
                double valueDouble = valueNumber.doubleValue();

                // Negative variances pass this test, so -40.0 is stored, while 0.0 is dropped as
                // if absent.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskCostVariance(valueDouble);
                }
            }

            aTask.CostVariance = fPropertyValue;
        }
    }
}
