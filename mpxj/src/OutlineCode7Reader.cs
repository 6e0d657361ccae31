/*
 * Copies a task's outline code 7 text from MPXJ to the sal task, storing it only when the string
 * is neither null nor empty.
 */
using mpxj;

namespace mpxj {
	using sal;
	using System;
	using net.sf.mpxj;
	using java.lang;

	internal class OutlineCode7Reader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskOutlineCode7 outlineCode7 = null;

			string MPXJOutlineCode7 = aMPXJTask.getOutlineCode(7);
			// Whitespace-only strings are not empty, so they pass this check and are stored.
			if ((MPXJOutlineCode7 != null) && (MPXJOutlineCode7 != String.Empty)) {
				outlineCode7 = new TaskOutlineCode7(MPXJOutlineCode7);
			}

			aTask.OutlineCode7 = outlineCode7;
		}
	}
}
