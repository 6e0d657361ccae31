/*
 * Copies a task's flag 14 onto the sal task. Only a true flag is stored, and false leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class Flag14Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskFlag14 aPropertyValue = null;
            Boolean aValue = aMPXJTask.getFlag(14);
            // False is not stored, so a TaskFlag14 only ever holds true.
            if (aValue)
            {
                aPropertyValue = new TaskFlag14(aValue);
            }
            aTask.Flag14 = aPropertyValue;
        }
    }
}
