/*
 * Copies a task's GUID onto the sal task as an upper-cased string. A missing GUID leaves the
 * property null.
 */
using System;
using sal;

namespace mpxj
{
    class GUIDReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskGUID aPropertyValue = null;
            java.util.UUID aValue = aMPXJTask.getGUID();
            if (aValue != null)
            {
                // Upper-casing gives the stored text one letter case, so hex digits a to f appear
                // as A to F.
                aPropertyValue = new TaskGUID(aValue.ToString().ToUpper());
            }
            aTask.GUID = aPropertyValue;
        }
    }
}
