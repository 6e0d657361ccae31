/*
 * Finds the task in a master project whose subproject path equals a given path, walking all tasks
 * with TaskIterator.
 */
namespace mpxj
{
    public class SubProjectTaskFinder
    {
        public sal.Task Find(sal.Project aMasterProject, string aSubProjectPath)
        {
            sal.Task foundTask = null;
            sal.TaskIterator iter = new sal.TaskIterator(aMasterProject);
            while (iter.HasNext)
            {
                sal.Task task = iter.Next();
                // The loop does not stop at a match, so with duplicate paths the last match wins;
                // no match returns null.
                if (task.SubProjectPath != null && task.SubProjectPath.Value == aSubProjectPath)
                {
                    foundTask = task;
                }
            }

            return foundTask;
        }
    }
}
