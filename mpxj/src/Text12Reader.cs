/*
 * Copies a task's text field 12 from MPXJ to the sal task, storing it only when the string is
 * neither null nor empty.
 */
using mpxj;

namespace mpxj {
	using sal;
	using System;
	using net.sf.mpxj;
	using java.lang;

	internal class Text12Reader : TaskPropertyReader {
		public override void Read(net.sf.mpxj.Task aMPXJTask, sal.Task aTask, ProjectFile aMPXJProjectFile, Project aProject, FinderBag aFinderBag) {
			TaskText12 text12 = null;

			string MPXJText12 = aMPXJTask.getText(12);
			// Strings of only spaces are not empty, so they are stored.
			if ((MPXJText12 != null) && (MPXJText12 != String.Empty)) {
				text12 = new TaskText12(MPXJText12);
			}

			aTask.Text12 = text12;
		}
	}
}
