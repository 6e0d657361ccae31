/*
 * Copies a task's rollup setting onto the sal task. Only true is stored, and false leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class IsRollupReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskIsRollup aPropertyValue = null;
            Boolean aValue = aMPXJTask.getRollup();
            // False is not stored, so a TaskIsRollup only ever holds true.
            if (aValue)
            {
                aPropertyValue = new TaskIsRollup(aValue);
            }
            aTask.IsRollup = aPropertyValue;
        }
    }
}
