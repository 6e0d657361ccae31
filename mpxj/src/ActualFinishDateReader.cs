/*
 * Copies the MPXJ task's actual finish date onto the sal task as a TaskActualFinishDate. JavaDate
 * converts the Java date to a System.DateTime; when the source has no actual finish, null is
 * stored.
 */
using System;

using sal;

using net.sf.mpxj;

namespace mpxj
{
    internal class ActualFinishDateReader : TaskPropertyReader
    {
        public override void
        Read(
                net.sf.mpxj.Task aMPXJTask,
                sal.Task aTask,
                net.sf.mpxj.ProjectFile aMPXJProjectFile,
                sal.Project aProject,
                sal.FinderBag aFinderBag
            )
        {
            TaskActualFinishDate lActualFinishDate = null;

            java.util.Date lJavaDate = aMPXJTask.getActualFinish();
            
            if (lJavaDate != null)
            {
                System.DateTime lDateTime = new JavaDate(lJavaDate).Value;

                lActualFinishDate = new TaskActualFinishDate(lDateTime);
            }
            // The assignment always runs, so any earlier ActualFinishDate on aTask is overwritten
            // with null when the source date is missing.
            aTask.ActualFinishDate = lActualFinishDate;
        }
    }
}
