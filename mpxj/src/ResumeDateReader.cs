/*
 * Copies the resume date of an MPXJ task onto the sal task, converting the java.util.Date through
 * JavaDate.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class ResumeDateReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskResumeDate value = default(sal.TaskResumeDate);
            java.util.Date val = aMPXJTask.getResume();
            // A null date leaves the default, which is still assigned below.
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.TaskResumeDate(javaDate.Value);
            }
            aTask.ResumeDate = value;
        }
    }
}
