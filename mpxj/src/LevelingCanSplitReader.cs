/*
 * Copies a task's leveling-can-split flag from MPXJ to the sal task, storing a
 * TaskLevelingCanSplit only when the flag is true.
 */
using mpxj;

namespace mpxj {
	using sal;
	using net.sf.mpxj;
	using java.lang;

	internal class LevelingCanSplitReader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskLevelingCanSplit levelingCanSplit = null;

			bool MPXJLevelingCanSplit = aMPXJTask.getLevelingCanSplit();
			// False is stored as null, so sal readers see null for both false and unset.
			if (MPXJLevelingCanSplit) {
				levelingCanSplit = new TaskLevelingCanSplit(MPXJLevelingCanSplit);
			}

			aTask.LevelingCanSplit = levelingCanSplit;
		}
	}
}
