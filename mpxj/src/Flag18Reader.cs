/*
 * Copies a task's flag 18 from MPXJ onto the sal task.
 */
namespace mpxj {
         internal class Flag18Reader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskFlag18 taskFlag18 = null;

                   bool f18 = aMPXJTask.getFlag(18);
                   // False yields a null Flag18, so the stored object, when present, holds true.
                   if (f18) {
                        taskFlag18 = new sal.TaskFlag18(f18);
                   }

                   aTask.Flag18 = taskFlag18;
              }
         }
    }
