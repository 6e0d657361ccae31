/*
 * Copies outline code 9 of an MPXJ task into a TaskOutlineCode9 on the sal task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class OutlineCode9Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskOutlineCode9 value = null;
            string s = aMPXJTask.getOutlineCode(9);
            // Null and empty strings both leave OutlineCode9 null; whitespace-only text is kept.
            if (s != null && s != string.Empty)
            {
                value = new sal.TaskOutlineCode9(s);
            }
            aTask.OutlineCode9 = value;
        }
    }
}
