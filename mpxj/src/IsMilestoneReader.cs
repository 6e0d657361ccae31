/*
 * Copies a task's milestone setting from MPXJ onto the sal task.
 */
namespace mpxj {
         internal class IsMilestoneReader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskIsMilestone taskIsMilestone = null;

                   bool isMilestone = aMPXJTask.getMilestone();
                   // Non-milestones get a null IsMilestone, so only true is ever stored on the
                   // task.
                   if (isMilestone) {
                        taskIsMilestone = new sal.TaskIsMilestone(isMilestone);
                   }

                   aTask.IsMilestone = taskIsMilestone;
              }
         }
    }
