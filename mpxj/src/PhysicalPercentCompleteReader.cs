/*
 * Copies a task's physical percent complete from MPXJ onto the sal task as an int.
 */
namespace mpxj {
         internal class PhysicalPercentCompleteReader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskPhysicalPercentComplete taskPhysicalPercentComplete = null;

                   java.lang.Integer physicalPercentComplete = aMPXJTask.getPhysicalPercentComplete();
                   if (physicalPercentComplete != null) {
                        int physicalPercentCompleteValue = physicalPercentComplete.intValue();
                        // Zero percent is treated like a missing value, so both leave
                        // PhysicalPercentComplete null; e.g. 50 yields a
                        // TaskPhysicalPercentComplete of 50, 0 yields null.
                        if (physicalPercentCompleteValue != 0) {
                             taskPhysicalPercentComplete = new sal.TaskPhysicalPercentComplete(physicalPercentCompleteValue);
                        }
                   }

                   aTask.PhysicalPercentComplete = taskPhysicalPercentComplete;
              }
         }
    }
