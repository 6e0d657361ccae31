/*
 * Copies the baseline 6 start of an MPXJ task onto the sal task by wrapping the java.util.Date in
 * JavaDate and taking its Value.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Baseline6StartDateReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskBaseline6StartDate value = default(sal.TaskBaseline6StartDate);
            java.util.Date val = aMPXJTask.getBaselineStart(6);
            // Null is the only case skipped; every other date is converted with no further test.
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.TaskBaseline6StartDate(javaDate.Value);
            }
            aTask.Baseline6StartDate = value;
        }
    }
}
