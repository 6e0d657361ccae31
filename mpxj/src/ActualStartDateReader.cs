/*
 * Copies a task's actual start date from MPXJ onto the sal task, converting the java.util.Date
 * through JavaDate into a .NET DateTime.
 */
using System;

namespace mpxj {
         internal class ActualStartDateReader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskActualStartDate taskActualStartDate = null;

                   java.util.Date defaultActualStart = aMPXJTask.getActualStart();
                   // Unlike the numeric readers there is no zero check; any non-null date is kept,
                   // and a missing date clears the property.
                   if (defaultActualStart != null) {
                        DateTime defaultActualStartValue = new JavaDate(defaultActualStart).Value;
                        taskActualStartDate = new sal.TaskActualStartDate(defaultActualStartValue);
                   }

                   aTask.ActualStartDate = taskActualStartDate;
              }
         }
    }
