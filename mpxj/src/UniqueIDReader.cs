/*
 * Copies a task's unique ID onto the sal task as a plain int. A missing ID leaves the property
 * null.
 */
using sal;

namespace mpxj
{
    class UniqueIDReader : TaskPropertyReader
    {
        public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag)
        {
            TaskUniqueID aPropertyValue = null;
            java.lang.Integer aValue = aMPXJTask.getUniqueID();
            // The null check is needed before intValue, which would fail on a null Integer.
            if (aValue != null)
            {
                aPropertyValue = new TaskUniqueID(aValue.intValue());
            }
            aTask.UniqueID = aPropertyValue;            
        }
    }
}
