/*
 * Copies custom text field 25 of an MPXJ task into a TaskText25 on the sal task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Text25Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskText25 value = null;
            string s = aMPXJTask.getText(25);
            // Null and empty strings both leave Text25 null; whitespace is kept.
            if (s != null && s != string.Empty)
            {
                value = new sal.TaskText25(s);
            }
            aTask.Text25 = value;
        }
    }
}
