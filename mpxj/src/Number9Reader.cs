/*
 * Copies a task's number 9 from MPXJ onto the sal task as a double.
 */
namespace mpxj {
         internal class Number9Reader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskNumber9 taskNumber9 = null;

                   java.lang.Number number9 = aMPXJTask.getNumber(9);
                   if (number9 != null) {
                        double number9Value = number9.doubleValue();
                        // Null and 0 both leave Number9 null; negative values pass the check and
                        // are stored.
                        if (number9Value != 0) {
                             taskNumber9 = new sal.TaskNumber9(number9Value);
                        }
                   }

                   aTask.Number9 = taskNumber9;
              }
         }
    }
