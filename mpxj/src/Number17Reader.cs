/*
 * Copies a task's number 17 field onto the sal task. A missing value or a value of exactly zero
 * leaves the property null.
 */
using sal;

namespace mpxj
{
    class Number17Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskNumber17 aPropertyValue = null;
            java.lang.Number aValue = aMPXJTask.getNumber(17);
            if (aValue != null)
            {
                double aDouble = aValue.doubleValue();
                // Zero counts as no value, so 0.0 is stored as null rather than as a TaskNumber17
                // of 0.
                if (aDouble != 0.0)
                {
                    aPropertyValue = new TaskNumber17(aDouble);
                }
            }
            aTask.Number17 = aPropertyValue;
        }
    }
}
