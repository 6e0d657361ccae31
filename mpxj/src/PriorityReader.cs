/*
 * Copies a task's MPXJ priority onto the sal task as the integer from Priority.getValue.
 */
namespace mpxj {
         internal class PriorityReader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskPriority taskPriority = null;

                   net.sf.mpxj.Priority priority = aMPXJTask.getPriority();
                   if (priority != null) {
                        int priorityValue = priority.getValue();
                        // A priority whose value is 0 is treated as unset and leaves Priority
                        // null, like a missing priority.
                        if (priorityValue != 0) {
                             taskPriority = new sal.TaskPriority(priorityValue);
                        }
                   }

                   aTask.Priority = taskPriority;
              }
         }
    }
