/*
 * Copies a task's ignore-resource-calendar setting onto the sal task. Only true is stored, and
 * false leaves the property null.
 */
using System;
using sal;

namespace mpxj
{
    class IgnoreResourceCalendarReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskIgnoreResourceCalendar aPropertyValue = null;
            Boolean aValue = aMPXJTask.getIgnoreResourceCalendar();
            // False is not stored, so a TaskIgnoreResourceCalendar only ever holds true.
            if (aValue)
            {
                aPropertyValue = new TaskIgnoreResourceCalendar(aValue);
            }
            aTask.IgnoreResourceCalendar = aPropertyValue;
        }
    }
}
