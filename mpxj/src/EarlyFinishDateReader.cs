/*
 * Copies the early finish date of an MPXJ task onto the sal task, converting the java.util.Date
 * through JavaDate.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class EarlyFinishDateReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskEarlyFinishDate value = default(sal.TaskEarlyFinishDate);
            java.util.Date val = aMPXJTask.getEarlyFinish();
            // A null date leaves the default; there is no other filter on the value.
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.TaskEarlyFinishDate(javaDate.Value);
            }
            aTask.EarlyFinishDate = value;
        }
    }
}
