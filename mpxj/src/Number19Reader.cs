/*
 * Copies the MPXJ task's number 19 field onto the sal task as a TaskNumber19. A null value or a
 * zero value leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Number19Reader : TaskPropertyReader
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
            TaskNumber19 lNumber19 = null;

            java.lang.Number lNumber = aMPXJTask.getNumber(19);
            if (lNumber != null)
            {
                double lValue = lNumber.doubleValue();
                // Only exactly zero is dropped, so 0 gives null and 0.01 is kept.
                if (lValue != 0f)
                {
                    lNumber19 = new TaskNumber19(lValue);
                }
            }
            aTask.Number19 = lNumber19;
        }
    }
}
