using java.util;
using sal;

namespace mpxj
{
	/// <summary>
	/// Read a MPXJ task PreleveledFinishDate property and convert it to a SAL PreleveledFinishDate.
	/// </summary>
	/// <since>2007-Apr-08</since>
	class PreleveledFinishDateReader : TaskPropertyReader { 

		/// <summary>
		/// Reads a MPXJ task PreleveledFinish property and converts it to a SAL PreleveledFinishDate.
		/// </summary>
		override public void Read(
			net.sf.mpxj.Task aMPXJTask, Task aTask,
			net.sf.mpxj.ProjectFile aMPXJProjectFile, Project aProject,
			FinderBag aFinderBag) {

			// A missing preleveled finish leaves the SAL value null; a present date is converted
			// through JavaDate before it is stored.
			TaskPreleveledFinishDate _TaskPreleveledFinishDate = null;
			Date _Date = aMPXJTask.getPreleveledFinish();
			if (_Date != null) {
				JavaDate _JavaDate = new JavaDate(_Date);
				_TaskPreleveledFinishDate = new TaskPreleveledFinishDate(_JavaDate.Value);
			}
			aTask.PreleveledFinishDate = _TaskPreleveledFinishDate;
		}
	}
}
