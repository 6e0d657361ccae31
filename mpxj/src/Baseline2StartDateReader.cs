/*
 * Copies the baseline 2 start date of an MPXJ task onto the sal task, converting the
 * java.util.Date through JavaDate.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline2StartDateReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline2StartDate value = default(sal.TaskBaseline2StartDate);
            java.util.Date val = aMPXJTask.getBaselineStart(2);
            // Dates have no zero or empty test: any non-null date is converted, and null leaves
            // the default that is assigned below.
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.TaskBaseline2StartDate(javaDate.Value);
            }
            aTask.Baseline2StartDate = value;
        }
    }
}
