/*
 * Copies text field 10 of an MPXJ task onto the sal task.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class Text10Reader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskText10 value = default(sal.TaskText10);
            string temp = aMPXJTask.getText(10);
            // Null and empty strings leave the default; any other text, including whitespace only,
            // is stored as is.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.TaskText10(temp);
            }
            aTask.Text10 = value;
        }
    }
}
