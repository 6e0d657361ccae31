/*
 * Copies a task's outline number onto the sal task. A null or empty string leaves the property
 * null.
 */
using System;
using sal;

namespace mpxj
{
    class OutlineNumberReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskOutlineNumber aPropertyValue = null;
            String aValue = aMPXJTask.getOutlineNumber();
            // Only null and "" are rejected, so a string of spaces is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new TaskOutlineNumber(aValue);
            }
            aTask.OutlineNumber = aPropertyValue;
        }
    }
}
