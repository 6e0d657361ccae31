/*
 * Copies an MPXJ task's notes onto the sal task, wrapping the string in RichText.
 */
namespace mpxj
{
    using System.Numerics;
    using net.sf.mpxj;
    using net.sf.mpxj.common;
    using sal;
    
    
    internal class NotesReader : TaskPropertyReader
    {
        
        public override void Read(net.sf.mpxj.Task aMPXJTask, global::sal.Task aTask, ProjectFile aMPXJProjectFile, global::sal.Project aProject, global::sal.FinderBag aFinderBag)
        {
            sal.TaskNotes value = default(sal.TaskNotes);
            string temp = aMPXJTask.getNotes();
            // Null and empty notes both leave the default. A single space is not empty, so it is
            // kept.
            if (((temp != null) 
                        && (temp != string.Empty)))
            {
                value = new sal.TaskNotes(new sal.RichText(temp));
            }
            aTask.Notes = value;
        }
    }
}
