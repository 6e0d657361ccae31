/*
 * Copies a task's start date 7 from MPXJ onto the sal task, converting it through JavaDate.
 */
namespace mpxj {
         internal class StartDate7Reader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskStartDate7 taskStartDate7 = null;
                   java.util.Date date7 = aMPXJTask.getStart(7);
                   // Only a null date is skipped; every other date becomes a TaskStartDate7.
                   if (date7 != null) {
                        JavaDate javaDate7 = new JavaDate(date7);
                        taskStartDate7 = new sal.TaskStartDate7(javaDate7.Value);
                   }
                   aTask.StartDate7 = taskStartDate7;
              }
         }
    }
