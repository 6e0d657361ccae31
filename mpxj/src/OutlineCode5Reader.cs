/*
 * Copies outline code 5 of an MPXJ task onto the sal task as plain text.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class OutlineCode5Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskOutlineCode5 value = default(sal.TaskOutlineCode5);
            string temp = aMPXJTask.getOutlineCode(5);
            // Null and empty strings both leave the default; any other text, even whitespace, is
            // stored.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.TaskOutlineCode5(temp);
            }
            aTask.OutlineCode5 = value;
        }
    }
}
