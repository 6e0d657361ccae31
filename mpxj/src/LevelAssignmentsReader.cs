/*
 * Copies an MPXJ task's level-assignments setting onto the sal task.
 */
using java.util;
using net.sf.mpxj;
using sal;

namespace mpxj {
    internal class LevelAssignmentsReader: TaskPropertyReader
    {
        #region methods

        public override void Read( net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, sal.Project aProject, FinderBag aFinderBag )
        {
            TaskLevelAssignments aValue = null;

            // There is no null or default check here: a TaskLevelAssignments is built on every
            // call from whatever getLevelAssignments returns.
            aValue = new TaskLevelAssignments( aMPXJTask.getLevelAssignments() );

            aTask.LevelAssignments = aValue;
        }

        #endregion
    }
}
