/*
 * Copies text field 21 of an MPXJ task onto the sal task.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text21Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskText21 value = default(sal.TaskText21);
            string temp = aMPXJTask.getText(21);
            // Empty text is treated like null, so both leave the default on the task.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.TaskText21(temp);
            }
            aTask.Text21 = value;
        }
    }
}
