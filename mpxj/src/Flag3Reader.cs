/*
 * Copies a task's flag 3 from MPXJ onto the sal task.
 */
namespace mpxj {
         internal class Flag3Reader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskFlag3 taskF3 = null;

                   bool f3 = aMPXJTask.getFlag(3);
                   // False leaves Flag3 null, so a stored TaskFlag3 carries true.
                   if (f3) {
                        taskF3 = new sal.TaskFlag3(f3);
                   }

                   aTask.Flag3 = taskF3;
              }
         }
    }
