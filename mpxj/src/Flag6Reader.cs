/*
 * Copies a task's flag 6 onto the sal task. Only a true flag is stored, and false leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class Flag6Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskFlag6 aPropertyValue = null;
            Boolean aValue = aMPXJTask.getFlag(6);
            // False is not stored, so a TaskFlag6 only ever holds true.
            if (aValue)
            {
                aPropertyValue = new TaskFlag6(aValue);
            }
            aTask.Flag6 = aPropertyValue;
        }
    }
}
