/*
 * Copies custom number field 10 of an MPXJ task to the sal task as TaskNumber10, and stores null
 * when the number is missing or zero.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Number10Reader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskNumber10 fPropertyValue = null;

            java.lang.Number valueNumber = aMPXJTask.getNumber(10);
            if (valueNumber != null)
            {
                double valueDouble = valueNumber.doubleValue();

                // A value such as 7.25 is kept, but 0.0 cannot be told apart from no value here.
                if (valueDouble != 0.0d)
                {
                    fPropertyValue = new sal.TaskNumber10(valueDouble);
                }
            }

            aTask.Number10 = fPropertyValue;
        }
    }
}
