/*
 * Copies a task's overallocated setting from MPXJ onto the sal task.
 */
namespace mpxj {
         internal class OverallocatedReader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskOverallocated taskOverAllocated = null;

                   bool overAllocated = aMPXJTask.getOverAllocated();
                   // A task that is not overallocated gets a null Overallocated, so a stored
                   // object holds true.
                   if (overAllocated) {
                        taskOverAllocated = new sal.TaskOverallocated(overAllocated);
                   }
                   aTask.Overallocated = taskOverAllocated;
              }
         }
    }
