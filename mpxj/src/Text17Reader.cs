/*
 * Copies text field 17 of an MPXJ task onto the sal task as a plain string.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text17Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskText17 value = default(sal.TaskText17);
            string temp = aMPXJTask.getText(17);
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.TaskText17(temp);
            }
            // Assigned on every call, so null or empty input replaces any earlier value on the
            // task with the default.
            aTask.Text17 = value;
        }
    }
}
