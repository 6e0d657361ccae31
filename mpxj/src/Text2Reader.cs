/*
 * Copies a task's text 2 field onto the sal task. A null or empty string leaves the property null.
 */
using System;
using sal;

namespace mpxj
{
    class Text2Reader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskText2 aPropertyValue = null;
            String aValue = aMPXJTask.getText(2);
            // Only null and "" are rejected, so whitespace is still stored.
            if (aValue != null && aValue != String.Empty)
            {
                aPropertyValue = new TaskText2(aValue);
            }
            aTask.Text2 = aPropertyValue;
        }
    }
}
