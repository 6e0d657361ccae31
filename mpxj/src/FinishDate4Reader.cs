/*
 * Copies the finish 4 date of an MPXJ task onto the sal task, converting the java.util.Date
 * through JavaDate.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class FinishDate4Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskFinishDate4 value = default(sal.TaskFinishDate4);
            java.util.Date val = aMPXJTask.getFinish(4);
            // Null leaves the default; every non-null date is converted with no further test.
            if ((val != null))
            {
                JavaDate javaDate = new JavaDate(val);
                value = new sal.TaskFinishDate4(javaDate.Value);
            }
            aTask.FinishDate4 = value;
        }
    }
}
