/*
 * Copies custom text field 3 of an MPXJ task into a TaskText3 on the sal task.
 */
using net.sf.mpxj;

namespace mpxj
{
    internal class Text3Reader : TaskPropertyReader
    {
        public override void Read(Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag)
        {
            sal.TaskText3 value = null;
            string s = aMPXJTask.getText(3);
            // Null and empty strings both leave Text3 null; whitespace is kept.
            if (s != null && s != string.Empty)
            {
                value = new sal.TaskText3(s);
            }
            aTask.Text3 = value;
        }
    }
}
