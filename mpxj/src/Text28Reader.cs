/*
 * Copies text field 28 of an MPXJ task onto the sal task.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text28Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskText28 value = default(sal.TaskText28);
            string temp = aMPXJTask.getText(28);
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.TaskText28(temp);
            }
            // Written every time, so a null or empty field replaces any earlier value on the task
            // with the default.
            aTask.Text28 = value;
        }
    }
}
