/*
 * Copies the baseline 8 finish date from the MPXJ task to the sal task, converting the
 * java.util.Date through JavaDate and taking its Value; a missing date leaves null.
 */
using System;
using net.sf.mpxj;


namespace mpxj
{
    internal class Baseline8FinishDateReader : TaskPropertyReader
    {
        public override
            void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {

            sal.TaskBaseline8FinishDate fPropertyValue = null;

            java.util.Date valueDate = aMPXJTask.getBaselineFinish(8);
            if (valueDate != null)
            {
                JavaDate valueDate2 = new JavaDate(valueDate);
                fPropertyValue = new sal.TaskBaseline8FinishDate(valueDate2.Value);
            }

            // Always assigned, so an earlier value is cleared when MPXJ has no date.
            aTask.Baseline8FinishDate = fPropertyValue;
        }
    }
}
