/*
 * Copies custom text field 14 of an MPXJ task into a TaskText14 on the sal task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Text14Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskText14 value = null;
            string s = aMPXJTask.getText(14);
            // Null and empty strings both leave Text14 null; whitespace is kept.
            if (s != null && s != string.Empty)
            {
                value = new sal.TaskText14(s);
            }
            aTask.Text14 = value;
        }
    }
}
