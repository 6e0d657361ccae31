/*
 * Copies a task's baseline start date from MPXJ onto the sal task, converting it through JavaDate
 * into a .NET DateTime.
 */
using System;

namespace mpxj {
         internal class BaselineStartDateReader : TaskPropertyReader {
              public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, sal.Project aProject, sal.FinderBag aFinderBag) {
                   sal.TaskBaselineStartDate taskBaselineStartDate = null;

                   java.util.Date defaultBaselineStart = aMPXJTask.getBaselineStart();
                   // No zero or empty check applies to dates; only a null date leaves
                   // BaselineStartDate null.
                   if (defaultBaselineStart != null) {
                        DateTime defaultBaselineStartValue = new JavaDate(defaultBaselineStart).Value;
                        taskBaselineStartDate = new sal.TaskBaselineStartDate(defaultBaselineStartValue);
                   }

                   aTask.BaselineStartDate = taskBaselineStartDate;
              }
         }
    }
