/*
 * Copies a task's date 7 from MPXJ onto the sal task through JavaDate; a null date leaves Date7
 * null.
 */
namespace mpxj {
         internal class Date7Reader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
					sal.TaskDate7 taskDate7 = null;

                   java.util.Date date7 = aMPXJTask.getDate(7);
                   if (date7 != null) {
                        JavaDate aJavaDate = new JavaDate(date7);
                        taskDate7 = new sal.TaskDate7(aJavaDate.Value);
                   }
                   // Assigned in every case, so a previous Date7 is overwritten even with null.
                   aTask.Date7 = taskDate7;
              }
         }
    }
