/*
 * Copies outline code 2 of an MPXJ task into a TaskOutlineCode2 on the sal task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class OutlineCode2Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskOutlineCode2 value = null;
            string s = aMPXJTask.getOutlineCode(2);
            // Null and empty strings both leave OutlineCode2 null; whitespace-only text is kept.
            if (s != null && s != string.Empty)
            {
                value = new sal.TaskOutlineCode2(s);
            }
            aTask.OutlineCode2 = value;
        }
    }
}
