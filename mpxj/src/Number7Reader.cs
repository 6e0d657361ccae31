/*
 * Copies the MPXJ task's number 7 field onto the sal task as a TaskNumber7. A null or zero value
 * leaves the property null.
 */
using sal;

using net.sf.mpxj;
using net.sf.mpxj.reader;

namespace mpxj
{
    internal class Number7Reader : TaskPropertyReader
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
            TaskNumber7 lNumber7 = null;

            java.lang.Number lNumber = aMPXJTask.getNumber(7);
            if (lNumber != null)
            {
                double lValue = lNumber.doubleValue();
                // A value of 0 is stored as null, while any non-zero value such as 7 or -1.5 is
                // kept.
                if (lValue != 0f)
                {
                    lNumber7 = new TaskNumber7(lValue);
                }
            }
            aTask.Number7 = lNumber7;
        }
    }
}
