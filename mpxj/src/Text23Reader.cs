/*
 * Copies a task's text field 23 from MPXJ to the sal task, storing it only when the string is
 * neither null nor empty.
 */
using mpxj;

namespace mpxj {
	using sal;
	using System;
	using net.sf.mpxj;
	using java.lang;

	internal class Text23Reader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskText23 text23 = null;

			string MPXJText23 = aMPXJTask.getText(23);
			// A whitespace-only string passes this test and is stored.
			if ((MPXJText23 != null) && (MPXJText23 != String.Empty)) {
				text23 = new TaskText23(MPXJText23);
			}

			aTask.Text23 = text23;
		}
	}
}
